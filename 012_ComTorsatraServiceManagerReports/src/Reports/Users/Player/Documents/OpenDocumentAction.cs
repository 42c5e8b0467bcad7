/*
 * Single-selection action that casts the chosen row to AttachedDocumentReport and asks
 * AttachedDocumentHelper to load its file content, under the Open attached documents permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    internal class OpenDocumentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Open document";
        }

        protected override string Permission => "Open attached documents";

        protected override void Execute(BLBase selectedObject)
        {
            AttachedDocumentHelper.LoadFileContent((AttachedDocumentReport)selectedObject);
        }
    }
}
