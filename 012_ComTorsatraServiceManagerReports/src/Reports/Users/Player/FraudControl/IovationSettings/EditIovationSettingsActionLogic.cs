/*
 * Wires the fraud-check settings editor together. The logic builds a repository for the row's
 * server, wraps it in a service, and subscribes to the service's OnSave. It then builds the view
 * model around the settings and the service, and shows the window.
 */
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings
{
    internal class EditIovationSettingsActionLogic
    {
        private readonly BLIovationSettings settings;
        private readonly IReportContext reportContext;
        public EditIovationSettingsActionLogic(BLIovationSettings settings, IReportContext reportContext)
        {
            this.reportContext = reportContext;
            this.settings = settings;
        }

        public void Call()
        {
            var repository = new IovationSettingsRepository(settings.Server);
            var service = new IovationSettingsService(repository);
            service.OnSave += OnSave;
            var viewModel = new IovationSettingsViewModel(settings, service);
            new EditIovationSettingsWindow(viewModel).Show();
        }

        /// <summary>
        /// Reloads the report only when the service reports a successful save; failures leave it
        /// unchanged.
        /// </summary>
        private void OnSave(bool isLoaded)
        {
            if (isLoaded)
            {
                reportContext.ReloadReport();
            }
        }
    }
}
