/*
 * Backs the approve-documents dialog. From the selected reports it builds a confirmation message
 * and decides whether to offer marking the related player field as verified. On save it sends all
 * ids in one ApproveDocuments call and passes the call's result to OnSave.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents.View
{
    internal class ApproveDocumentViewModel : AsyncSaveViewModel
    {
        private readonly DocumentRepository repository;
        private readonly IReadOnlyCollection<BLBaseGUID> documentIds;
        private bool markAsVerifiedChecked;

        public ApproveDocumentViewModel(IReadOnlyList<AttachedDocumentReport> documentList, DocumentRepository repository)
        {
            this.repository = repository;
            // The ids are captured once here, so Save approves exactly the documents that were
            // selected when the dialog opened.
            documentIds = documentList.GetIdList();

            Message = documentList.Count == 1
                ? "Approve document?"
                : GetMultiMessage(documentList);

            // True when some Identity or Address document still has SSN or address unverified;
            // documents of type Other never count. The checkbox is enabled and pre-ticked only in
            // that case.
            bool anyNonApprovedField = documentList.Any(document =>
                (!document.SsnVerified || !document.AddressVerified) &&
                (document.Type == DocumentType.Identity || document.Type == DocumentType.Address));

            MarkAsVerifiedEnabled = anyNonApprovedField;
            MarkAsVerifiedChecked = anyNonApprovedField;

            if (anyNonApprovedField)
                FieldName = GetFieldName(documentList);
        }

        public string Message { get; }

        public string FieldName { get; }

        public bool MarkAsVerifiedEnabled { get; }

        public bool MarkAsVerifiedChecked
        {
            get => markAsVerifiedChecked;
            set => SetPropertyValue(ref markAsVerifiedChecked, value);
        }

        /// <summary>
        /// Called only when some Identity or Address document exists, so an all-Other list never
        /// reaches here. Example: Address plus Other gives Address, Identity plus Other gives SSN,
        /// and Identity plus Address gives SSN/Address.
        /// </summary>
        private string GetFieldName(IReadOnlyList<AttachedDocumentReport> documentList)
        {
            if (documentList.All(document => document.Type == DocumentType.Address || document.Type == DocumentType.Other))
                return "Address";

            if (documentList.All(document => document.Type == DocumentType.Identity || document.Type == DocumentType.Other))
                return "SSN";

            return "SSN/Address";
        }

        private string GetMultiMessage(IReadOnlyList<AttachedDocumentReport> documentList)
        {
            int waitingCount = documentList.Count(document => document.Status == DocumentStatus.Waiting);
            int declinedCount = documentList.Count(document => document.Status == DocumentStatus.Declined);
            // Counts only ApprovedOld, not Approved, under the Approved (old) label. Example: 2
            // Waiting and 1 Declined give "Selected 2 Waiting, 1 Declined documents." followed by
            // "Approve all?" on the next line.
            int approvedCount = documentList.Count(document => document.Status == DocumentStatus.ApprovedOld);

            List<string> list = new List<string>();
            if (waitingCount > 0)
                list.Add($"{waitingCount} Waiting");
            if (declinedCount > 0)
                list.Add($"{declinedCount} Declined");
            if (approvedCount > 0)
                list.Add($"{approvedCount} Approved (old)");

            return "Selected " + string.Join(", ", list) + " documents.\nApprove all?";
        }

        protected override async Task Save()
        {
            OnSave(await repository.ApproveDocuments(documentIds, MarkAsVerifiedChecked));
        }
    }
}
