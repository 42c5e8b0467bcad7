/*
 * Opens the deposit page settings editor for one server. Edit builds a session context, a
 * repository and a payment system settings service. It hands them to a view model along with the
 * optional face and shows the window. A null face is passed unchanged to the view model.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage
{
    public class DepositPageSettingsService
    {
        private readonly IServer server;

        public DepositPageSettingsService(IServer server)
        {
            this.server = server;
        }

        public void Edit(string face = null)
        {
            var sessionContext = new SessionContext(server);
            var repository = new DepositPageSettingsRepository(server);
            var paymentSystemSettingsService = new PaymentSystemSettingsService(server);
            var viewModel = new DepositPageSettingsViewModel(sessionContext, repository, paymentSystemSettingsService, face);
            var window = new DepositPageSettingsWindow(viewModel);
            window.Show();
        }
    }
}
