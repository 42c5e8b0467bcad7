/*
 * "Export data" action for a single selected statistics report, gated by the "Statistics (Server
 * Explorer)" permission. The selected object must be a BLStatisticsReport; the action opens the
 * export window for that report's server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.ExportData
{
    public class ExportDataAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Export data";
        }

        protected override string Permission => "Statistics (Server Explorer)";

        protected override void Execute(BLBase selectedObject)
        {
            var statistic = (BLStatisticsReport)selectedObject;
            new ExportDataActionLogic(statistic.Server).Call(statistic);
        }
    }
}
