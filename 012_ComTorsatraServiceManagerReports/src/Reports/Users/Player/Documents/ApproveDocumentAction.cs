/*
 * Approves selected attached-document rows. The action is enabled only while at least one selected
 * document is not approved, and running it passes just those documents to an
 * ApproveDocumentViewModel backed by a repository on the current server. The report reloads only
 * when the window reports a successful save.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents.View;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    /// <summary>
    /// Approves the selected documents that are not approved yet, through the confirmation window
    /// that can also mark the players' SSN or address verified.
    /// </summary>
    internal class ApproveDocumentAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Approve document";
        }

        protected override string Permission => "Manage attached documents";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetExecutable(selectedObjects).Any();
        }

        protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
        {
            var documents = GetExecutable(selectedObjects);
            var viewModel = new ApproveDocumentViewModel(documents, new DocumentRepository(controller.CurrentServer));
            viewModel.Saved += isSaved =>
            {
                if (isSaved)
                    controller.CurrentReportContext.ReloadReport();
            };
            new ApproveDocumentWindow(viewModel).ShowDialog();
        }


        private static IReadOnlyList<AttachedDocumentReport> GetExecutable(IEnumerable<BLBase> objects)
        {
            // The cast throws if a selected row is not an AttachedDocumentReport. Approved rows
            // are dropped: with two rows selected, one of them approved, only the other is sent.
            return objects.Cast<AttachedDocumentReport>().Where(document => document.Status != DocumentStatus.Approved).ToList();
        }
    }
}
