/*
 * Server-tree action captioned "Create statistics", gated by the "Manage statistics" permission,
 * that hands the chosen server to CreateDataActionLogic to open the creation window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.CreateStatistics
{
    public class CreateStatisticsAction: ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create statistics";
        }

        protected override string Permission => "Manage statistics";

        protected override void Execute(IServer server)
        {
            new CreateDataActionLogic(server).Call();
        }
    }
}
