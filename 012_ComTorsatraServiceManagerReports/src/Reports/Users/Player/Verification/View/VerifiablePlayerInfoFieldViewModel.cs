/*
 * View model for a single player-info value that can be marked verified or not verified. Both
 * commands first ask the user, one through a MarkAsVerifiedWindow dialog and the other through a
 * Yes/No question, then call the abstract MarkFieldAsVerified for the stored player. IsVerified is
 * set true only after a successful call and false after a successful unmark or a cancelled dialog.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    public abstract class VerifiablePlayerInfoFieldViewModel : BaseValidateViewModel
    {
        private readonly string fieldName;
        private readonly BLBaseGUID playerId;

        private string fieldValue;
        private bool isVerified;

        protected VerifiablePlayerInfoFieldViewModel(
            string fieldName, string fieldValue, bool isVerified, BLBaseGUID playerId)
        {
            this.fieldName = fieldName;
            this.playerId = playerId;
            
            FieldValue = fieldValue;
            IsVerified = isVerified;
            // Computed once from the starting value; the property is get-only, so later changes to
            // FieldValue do not update it.
            IsVerifiedEnabled = !string.IsNullOrEmpty(FieldValue);

            MarkAsVerifiedCommand = new AsyncCommand(MarkAsVerified);
            MarkAsNotVerifiedCommand = new AsyncCommand(MarkAsNotVerified);
        }

        public bool IsVerified
        {
            get => isVerified;
            set => SetPropertyValue(ref isVerified, value);
        }

        public bool IsVerifiedEnabled { get; }

        public string FieldValue
        {
            get => fieldValue;
            set => SetPropertyValue(ref fieldValue, value);
        }
        
        public AsyncCommand MarkAsVerifiedCommand { get; }

        public AsyncCommand MarkAsNotVerifiedCommand { get; }

        private async Task MarkAsVerified()
        {
            // Both flags false: the dialog offers no document approval and no move to another
            // player.
            var viewModel = new MarkAsVerifiedViewModel(fieldName, false, false);
            var window = new MarkAsVerifiedWindow(viewModel);
            
            // ShowDialog returns a nullable bool, so a null result counts as cancelled just like
            // false.
            var showResult = window.ShowDialog() == true;
            
            if (!showResult)
            {
                // A cancelled dialog sets IsVerified false locally without calling
                // MarkFieldAsVerified.
                IsVerified = false;
                
                return;
            }
            
            // IsVerified becomes true only when the subclass reports success; on failure it keeps
            // its previous value.
            var markResult = await MarkFieldAsVerified(playerId, isVerified: true);
                
            if (markResult)
            {
                IsVerified = true;
            }
        }

        private async Task MarkAsNotVerified()
        {
            var showWarningResult = MessageHelper.ShowQuestionMessage(
                $"Mark {fieldName} as NOT verified?");

            if (showWarningResult != DialogResult.Yes)
            {
                return;
            }

            var markResult = await MarkFieldAsVerified(playerId, isVerified: false);
                
            if (markResult)
            {
                IsVerified = false;
            }
        }

        /// <summary>
        /// Subclasses store the verification state for the given player and return whether that
        /// worked.
        /// </summary>
        protected abstract Task<bool> MarkFieldAsVerified(BLBaseGUID playerId, bool isVerified);
    }
}
