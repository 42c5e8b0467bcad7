/*
 * Dialog state for confirming that a field is verified, with two optional actions: approving
 * documents and moving on to the next player. Each action has an Enabled flag fixed by the caller
 * and a checkbox value that the user can change.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    public class MarkAsVerifiedViewModel : DialogViewModel
    {
        private bool approveDocuments;
        private bool switchToNextPlayer;

        public MarkAsVerifiedViewModel(string fieldName, bool approveDocumentsEnabled, bool switchToNextPlayerEnabled)
        {
            this.FieldName = fieldName;
            this.ApproveDocumentsEnabled = approveDocumentsEnabled;
            // Each option starts checked exactly when it is enabled, so a disabled option starts
            // unchecked; SwitchToNextPlayer below follows the same rule.
            this.ApproveDocuments = approveDocumentsEnabled;
            this.SwitchToNextPlayerEnabled = switchToNextPlayerEnabled;
            this.SwitchToNextPlayer = switchToNextPlayerEnabled;
        }

        public string FieldName { get; }

        public bool ApproveDocumentsEnabled { get; }

        public bool SwitchToNextPlayerEnabled { get; }

        public bool ApproveDocuments
        {
            get => this.approveDocuments;
            set => this.SetPropertyValue(ref this.approveDocuments, value);
        }

        public bool SwitchToNextPlayer
        {
            get => this.switchToNextPlayer;
            set => this.SetPropertyValue(ref this.switchToNextPlayer, value);
        }
    }
}
