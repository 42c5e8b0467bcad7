/*
 * "Stop statistics" action for selected statistics reports, gated by the "Manage statistics"
 * permission. It is enabled when at least one selected report has the server's Active status. On
 * execution it keeps only the active reports and passes their base Guids, the first one's name and
 * the server to StopStatisticsActionLogic. That logic is the shared status-setting logic
 * configured with "Stop" and false.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
    public class StopStatisticsAction: MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Stop statistics";
        }

        protected override string Permission => "Manage statistics";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The selection must be non-empty. The first object's server decides which session
            // constants supply the Active status.
            var server = selectedObjects.First().Server;
            var constants = SessionDataCache.Instance[server].Constants;
            var activeStatus = constants.PlayerStatsSettingsStatus.Active;
            return selectedObjects.Cast<BLStatisticsReport>().Any(report => report.Status.Equals(activeStatus));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var constants = SessionDataCache.Instance[server].Constants;
            var activeStatus = constants.PlayerStatsSettingsStatus.Active;
            // Reports that are not Active are dropped, so a mixed selection only acts on the
            // active ones.
            var selectablesObjects = selectedObjects.Cast<BLStatisticsReport>().Where(report => report.Status.Equals(activeStatus)).ToList();
            var idsToActivate = selectablesObjects.Select(obj => obj.Guid.GetBase()).ToList();
            // Only the first active report's name is passed on, even when several are selected.
            var statisticsName = selectablesObjects.First().Name;
            new StopStatisticsActionLogic(new PlayerStatisticsService(server), idsToActivate, statisticsName, server).Call();
        }
    }

    internal class StopStatisticsActionLogic : BaseSetStatisticsStatusActionLogic
    {
        public StopStatisticsActionLogic(PlayerStatisticsService service, ICollection<BLBaseGUID> guids, string statisticName, IServer server) : base(service, guids, statisticName, server, "Stop", false) { }
    }
}
