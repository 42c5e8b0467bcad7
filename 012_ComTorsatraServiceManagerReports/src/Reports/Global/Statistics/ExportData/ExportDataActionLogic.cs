/*
 * Opens the export window without blocking for one statistics report. It copies the report's
 * collected range, period type, name and Guid into a new ExportDataService bound to the server
 * given at construction.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.ExportData
{
    internal class ExportDataActionLogic
    {
        private readonly IServer server;

        public ExportDataActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call(BLStatisticsReport statistics)
        {
            new ExportDataWindow(new ExportDataViewModel(new ExportDataService(statistics.CollectedDate, statistics.PeriodType, statistics.Name, statistics.Guid, server))).Show();
        }
    }
}
