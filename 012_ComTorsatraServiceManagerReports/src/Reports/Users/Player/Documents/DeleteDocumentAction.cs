/*
 * Implements deletion of attached documents through the SimpleReportAction template. It uses its
 * own delete permission, separate from the manage permission of the decline and type actions. The
 * confirmation text names the single file or counts the documents, and Execute passes every id to
 * the repository in one call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    /// <summary>
    /// Deletes the selected documents.
    /// </summary>
    internal class DeleteDocumentAction : SimpleReportAction<AttachedDocumentReport>
    {
        public override string GetCaption()
        {
            return "Delete document";
        }

        protected override string Permission => "Delete attached documents";

        protected override IReadOnlyList<AttachedDocumentReport> GetExecutableObjects(IEnumerable<AttachedDocumentReport> objects, IServer server)
        {
            // Unlike the decline action, nothing is filtered out, so every selected document is
            // eligible whatever its status.
            return objects.ToList();
        }

        protected override string GetSingleMessage(AttachedDocumentReport singleObject)
        {
            return $"Delete document '{singleObject.FileName}'?";
        }

        protected override string GetMultiMessage(IReadOnlyList<AttachedDocumentReport> objects)
        {
            return $"Delete {objects.Count} selected documents?";
        }

        protected override Task Execute(IReadOnlyList<AttachedDocumentReport> objects, IServer server)
        {
            // All ids go to DeleteDocuments in a single request, and the task is returned
            // unawaited to the base.
            return new DocumentRepository(server).DeleteDocuments(objects.GetIdList());
        }
    }
}
