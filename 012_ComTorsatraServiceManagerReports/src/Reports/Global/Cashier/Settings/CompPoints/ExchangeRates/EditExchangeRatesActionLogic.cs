/*
 * Builds one service for a report context and server; each Call creates a new form and presenter
 * and shows them for the selected rate's face and wallet, so every call opens its own dialog.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
    internal class EditExchangeRatesActionLogic
    {
        private readonly CompPointsExchangeRatesService service;

        public EditExchangeRatesActionLogic(IReportContext reportContext, IServer server)
        {
            service = new CompPointsExchangeRatesService(reportContext, server);
        }

        public void Call(BLCompPointsExchangeRate selectedRate)
        {
            CPExchangeRateSettingsPresenter presenter = 
                new CPExchangeRateSettingsPresenter(new EditExchangeRatesForm(),
                    service);
            presenter.Show(selectedRate.Face, selectedRate.Wallet);
        }


    }

}
