using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification
{
    /// <summary>
    /// One block of the verification form: the documents of one document type.
    /// </summary>
    public class BlockInfo
    {
        public BlockInfo(IReadOnlyCollection<Document> documents)
        {
            Documents = documents;
        }

        public IReadOnlyCollection<Document> Documents { get; }

        public bool IsExpanded { get; private set; }

        public bool HasWaitingDocuments => Documents.Any(document => document.Status == DocumentStatus.Waiting);

        /// <summary>
        /// A block holding waiting documents opens, so the documents to review are shown at once.
        /// </summary>
        public void Expand()
        {
            IsExpanded = HasWaitingDocuments;
        }
    }
}
