/*
 * Presenter contract with one member, SetRates, which receives a whole comp points exchange rates
 * set.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.Rates
{
    interface ICPExchangeRatesPresenter
    {
        void SetRates(BLBaseCompPointsExchangeRatesSet compPointsExchangeRatesSet);
    }
}
