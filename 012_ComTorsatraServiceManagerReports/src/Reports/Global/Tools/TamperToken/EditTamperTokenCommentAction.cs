/*
 * Report action that opens the comment editor for one selected tamper token, with no status
 * condition of its own.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    internal class EditTamperTokenCommentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit comment";
        }

        protected override string Permission => "Edit TamperToken comment";

        protected override void Execute(BLBase selectedObject)
        {
            // The selected object must be a BLTamperToken; the cast throws otherwise.
            new EditTamperTokenCommentActionLogic((BLTamperToken) selectedObject).Call();
        }
    }
}
