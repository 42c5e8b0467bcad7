using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.CheckAccess
{
    /// <summary>
    /// Tree action captioned and permissioned "Check user access" that, when run from a controller,
    /// builds a CheckAccessActionLogic for the controller's current server and opens its dialog.
    /// </summary>
    internal class CheckAccessAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Check user access";
        }

        protected override string Permission => "Check user access";

        protected override void Execute(IController controller)
        {
            // A new logic object is built on every run, so no dialog state carries over between
            // runs.
            var sessionContext = new CheckAccessActionLogic(controller.CurrentServer);
            sessionContext.Call();
        }

        protected override void Execute(IServer server)
        {
        }
    }
}
