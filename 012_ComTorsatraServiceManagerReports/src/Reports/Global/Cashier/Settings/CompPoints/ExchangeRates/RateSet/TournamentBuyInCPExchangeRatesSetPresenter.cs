/*
 * Presents a tournament buy-in comp-points exchange rate set through the shared base presenter,
 * backed by a tournament buy-in rates presenter, and registers itself with its view when
 * constructed.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.Rates;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSet
{
	internal class TournamentBuyInCPExchangeRatesSetPresenter : BaseSingleCPExchangeRatesSetPresenter
	{
		public TournamentBuyInCPExchangeRatesSetPresenter(TournamentBuyInCPExchangeRatesPresenter tournamentBuyInCpExchangeRatesPresenter, 
			SingleCPExchangeRatesSetControl view, CompPointsExchangeRatesService compPointsExchangeRatesService)	
			: base(tournamentBuyInCpExchangeRatesPresenter, view, compPointsExchangeRatesService)
		{
			// Hands this presenter to the view once the base constructor has finished wiring, so
			// the view can call back into it.
			view.SetCompPointsExchangeRatesSetPresenter(this);
		}
	}
}
