/*
 * Base view model for a player field that is verified against that player's documents.
 * SetFieldInfo loads the field's state from a FieldInfo, and the public MarkAsVerified(bool) can
 * also approve the documents still waiting. Both that method and the command for marking the field
 * not verified hand the server work to the abstract MarkAsVerified overload that subclasses
 * provide. The local IsVerified flag and document statuses change only after that call reports
 * success, so a failed call leaves the view as it was.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    internal abstract class VerifiableFieldViewModel : DocumentListViewMode
    {
        /// <summary>
        /// Assigned only in SetFieldInfo, so it holds the loaded field's player only after that
        /// call.
        /// </summary>
        protected BLBaseGUID playerId;
        
        private bool isVerified;
        private bool isChanged;
        private System.DateTime changeDate;
        private string changerName;

        protected VerifiableFieldViewModel(SessionContext context, DocumentRepository repository) : base(context, repository)
        {
            MarkAsNotVerifiedCommand = new AsyncCommand(MarkAsNotVerified);
        }

        public AsyncCommand MarkAsNotVerifiedCommand { get; }

        public bool IsVerified
        {
            get => isVerified;
            set => SetPropertyValue(ref isVerified, value);
        }

        public bool IsChanged
        {
            get => isChanged;
            set => SetPropertyValue(ref isChanged, value);
        }

        public System.DateTime ChangeDate
        {
            get => changeDate;
            set => SetPropertyValue(ref changeDate, value);
        }

        public string ChangerName
        {
            get => changerName;
            set => SetPropertyValue(ref changerName, value);
        }

        /// <summary>
        /// Copies the block info, the player and the verification state from a loaded field; call
        /// it whenever new content arrives.
        /// </summary>
        protected void SetFieldInfo(FieldInfo field)
        {
            SetBlockInfo(field);

            playerId = field.PlayerId;

            IsVerified = field.IsVerified;
            
            // A verification date decides IsChanged; without one, ChangeDate and ChangerName are
            // not touched and keep whatever they held before.
            if (field.VerificationDate.HasValue)
            {
                IsChanged = true;
                    
                ChangeDate = field.VerificationDate.Value;
                ChangerName = field.VerificatorName;
            }
            else
            {
                IsChanged = false;
            }
        }

        /// <summary>
        /// Returns false and leaves every local value unchanged when the subclass call fails; on
        /// success it sets IsVerified and, when approving, marks the sent documents Approved.
        /// </summary>
        public async Task<bool> MarkAsVerified(bool approveDocuments)
        {
            if (!approveDocuments)
            {
                // Passing null rather than a list means no documents are sent for approval.
                var markResult = await MarkAsVerified(true, null);
                
                if (!markResult)
                {
                    return false;
                }
                
                IsVerified = true;
            }
            else
            {
                // ToList takes a snapshot, so the documents marked Approved below are exactly the
                // ones whose ids were sent.
                var waitingDocuments = DocumentList.Where(document => document.IsWaiting).ToList();
                var waitingDocumentsIds = waitingDocuments.Select(document => document.Id).ToList();

                var markResult = await MarkAsVerified(true, waitingDocumentsIds);
                
                if (!markResult)
                {
                    return false;
                }
                
                IsVerified = true;
                
                // Statuses change only here, after the server call succeeded, so a failure leaves
                // every document still waiting.
                foreach (var waitingDocument in waitingDocuments)
                {
                    waitingDocument.Status = DocumentStatus.Approved;
                }
            }

            return true;
        }

        /// <summary>
        /// Implemented by subclasses; returns whether the change was stored. waitingDocsToApprove
        /// is null when no documents are to be approved.
        /// </summary>
        protected abstract Task<bool> MarkAsVerified(
            bool isVerified, IReadOnlyCollection<BLBaseGUID> waitingDocsToApprove);

        private async Task MarkAsNotVerified()
        {
            // Any document type other than Identity or Address gives an empty name, so the prompt
            // then reads "Mark  as NOT verified?".
            var fieldName = DocumentType switch
            {
                DocumentType.Identity => "SSN",
                DocumentType.Address => "Address",
                _ => string.Empty
            };

            var showWarningResult = MessageHelper.ShowQuestionMessage(
                $"Mark {fieldName} as NOT verified?");

            if (showWarningResult != DialogResult.Yes)
            {
                return;
            }

            // Runs only after the user answered Yes; IsVerified stays true if the call fails.
            var markResult = await MarkAsVerified(false, null);

            if (markResult)
            {
                IsVerified = false;
            }
        }
    }
}
