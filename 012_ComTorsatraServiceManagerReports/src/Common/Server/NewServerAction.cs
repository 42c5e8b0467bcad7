/*
 * Action that is always enabled. It creates an empty ServerConnect, wraps it in a new
 * BLServerSummaryInfo, and opens that through the controller for the user to fill in.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Properties;


namespace Com.Torsatra.ServiceManager.Reports.Common.Server
{
    public class NewServerAction : SpecialAction
    {
        public override string GetCaption() => Resources.ADD_NEW_SERVER;

        protected override string Permission => "SM_APPLICATION_START";

        public override ActionState CheckActionState(ActionArgs args)
        {
            return ActionState.Enabled;
        }

        protected override void Execute(ActionArgs args)
        {
            var sc = new ServerConnect();
            var summaryInfo = new BLServerSummaryInfo(sc);
            // Connects the connection's GetPassword event to the main manager's handler, so
            // password requests from this connection are answered there.
            sc.GetPassword += MainManager.Instance.GetPassword;
            args.Controller.OpenServer(summaryInfo);
        }
    }
}
