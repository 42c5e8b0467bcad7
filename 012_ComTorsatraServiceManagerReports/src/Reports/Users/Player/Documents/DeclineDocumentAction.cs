/*
 * Implements the decline action for attached-document rows through the SimpleReportAction
 * template. GetExecutableObjects narrows the selection, the two message methods give the
 * confirmation text for one named file or for a count, and Execute sends the ids of the remaining
 * documents to the document repository in one call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    /// <summary>
    /// Declines the selected documents that are not declined yet.
    /// </summary>
    internal class DeclineDocumentAction : SimpleReportAction<AttachedDocumentReport>
    {
        public override string GetCaption()
        {
            return "Decline document";
        }

        protected override string Permission => "Manage attached documents";

        protected override IReadOnlyList<AttachedDocumentReport> GetExecutableObjects(IEnumerable<AttachedDocumentReport> objects, IServer server)
        {
            // Already declined documents are dropped. For example, three selected rows of which
            // one is declined leave two in the returned list.
            return objects.Where(document => document.Status != DocumentStatus.Declined).ToList();
        }

        protected override string GetSingleMessage(AttachedDocumentReport singleObject)
        {
            return $"Decline document '{singleObject.FileName}'?";
        }

        protected override string GetMultiMessage(IReadOnlyList<AttachedDocumentReport> objects)
        {
            // The count is taken from the list passed in. For example, two documents give "Decline
            // 2 selected documents?".
            return $"Decline {objects.Count} selected documents?";
        }

        protected override Task Execute(IReadOnlyList<AttachedDocumentReport> objects, IServer server)
        {
            // The ids of all passed documents go to DeclineDocuments in one request, and the task
            // is returned to the base rather than awaited here.
            return new DocumentRepository(server).DeclineDocuments(objects.GetIdList());
        }
    }
}
