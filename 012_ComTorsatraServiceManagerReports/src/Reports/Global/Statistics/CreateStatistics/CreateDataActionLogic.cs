/*
 * Opens the create-statistics window without blocking. Each call builds a fresh
 * PlayerStatisticsService for the stored server and a new view model around it.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.CreateStatistics
{
    internal class CreateDataActionLogic
    {
        private readonly IServer server;

        public CreateDataActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call()
        {
            new CreateStatisticsWindow(new CreateStatisticsViewModel(new PlayerStatisticsService(server))).Show();
        }
    }
}
