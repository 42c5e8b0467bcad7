/*
 * A server tree action that starts clan creation through ClanActionLogic on the chosen server. Its
 * caption and its permission are both "Create clan".
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common
{
    internal class CreateClanAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create clan";
        }

        protected override string Permission => "Create clan";

        protected override void Execute(IServer server)
        {
            var actionLogic = new ClanActionLogic(server);
            actionLogic.Create();
        }
    }
}
