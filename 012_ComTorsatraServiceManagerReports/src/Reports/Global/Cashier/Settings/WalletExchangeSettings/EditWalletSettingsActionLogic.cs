/*
 * Builds and shows the wallet settings editor: a service bound to the server and report, a view
 * model over that service, and a window over the view model. The report context lets the service
 * reload the report after a successful save.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
    internal class EditWalletSettingsActionLogic
    {
        private readonly WalletSettingsService walletSettingsService;

        public EditWalletSettingsActionLogic(IServer server, IReportContext reportContext)
        {
            walletSettingsService = new WalletSettingsService(server, reportContext);
        }

        public void Call()
        {
            var viewModel = new EditWalletSettingsViewModel(walletSettingsService);
            var window = new EditWalletSettingsWindow(viewModel);
            window.Show();
        }
    }
}
