/*
 * Action that edits the selected server. It clones the first selected BLServerSummaryInfo and asks
 * the controller to open the copy, so the selected list item itself is not changed while the form
 * is being edited.
 */
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Common.Server
{
    public class EditServerAction : SpecialAction
    {
        public override string GetCaption() => "Edit server parameters";

        protected override string Permission => "SM_APPLICATION_START";

        public override ActionState CheckActionState(ActionArgs args)
        {
            if (base.CheckActionState(args) != ActionState.Hidden)
                return ActionState.Hidden;

            return ActionState.Enabled;
        }

        protected override void Execute(ActionArgs args)
        {
            var selectedListitem = args.Controller.FirstSelectedObject as BLServerSummaryInfo;

            var serverSummaryInfo = selectedListitem.Clone();

            args.Controller.OpenServer(serverSummaryInfo);
        }
    }
}
