/*
 * Loads the single rate of a tournament buy-in set into TournamentBuyInCPExchangeRatesControl, and
 * writes each edit of comp points or money back into that rate object. SetRates must run before
 * the view raises an edit, because both setters write through the stored set.
 */
using Com.Torsatra.ServiceManager.BizLogic;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.Rates
{
    internal class TournamentBuyInCPExchangeRatesPresenter : ICPExchangeRatesPresenter
    {
        private readonly TournamentBuyInCPExchangeRatesControl view;
        private readonly CompPointsExchangeRatesService compPointsExchangeRatesService;

        private BLTournamentBuyInCompPointsExchangeRatesSet tournamentBuyInCompPointsExchangeRatesSet;

        public TournamentBuyInCPExchangeRatesPresenter(TournamentBuyInCPExchangeRatesControl view,
                              CompPointsExchangeRatesService compPointsExchangeRatesService)
        {
            this.view = view;
            this.compPointsExchangeRatesService = compPointsExchangeRatesService;
            view.SetPresnter(this);
        }

        public void SetRates(BLBaseCompPointsExchangeRatesSet compPointsExchangeRatesSet)
        {
            // Stored before the view is filled, because the assignments below raise
            // EditValueChanged, which calls SetCompoints and SetMoney on this field; a set of
            // another type makes the cast throw InvalidCastException.
            tournamentBuyInCompPointsExchangeRatesSet = (BLTournamentBuyInCompPointsExchangeRatesSet)compPointsExchangeRatesSet;

            BLCompPointsExchangeRateItem rate = tournamentBuyInCompPointsExchangeRatesSet.Rate;

            view.CompPoints = rate.CompPointsValue;
            view.Money = rate.MoneyValue; 
            view.SetWallet(compPointsExchangeRatesService.GetWalletCurrencyCode(tournamentBuyInCompPointsExchangeRatesSet.WalletId));
        }

        public void SetCompoints()
        {
            // Writes into the Rate object owned by the set, so the change is seen by any holder of
            // that set, including the base set presenter.
            tournamentBuyInCompPointsExchangeRatesSet.Rate.CompPointsValue = view.CompPoints;
        }

        public void SetMoney()
        {
            tournamentBuyInCompPointsExchangeRatesSet.Rate.MoneyValue = view.Money;
        }
    }
}
