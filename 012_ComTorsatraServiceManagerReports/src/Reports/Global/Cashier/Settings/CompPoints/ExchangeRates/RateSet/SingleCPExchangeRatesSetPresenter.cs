/*
 * Presents one comp-points exchange rate set on top of the shared base presenter. It initializes
 * the rates presenter with the service's format provider before running the base initialization.
 * It also listens for rate deletions so that the exchange-enabled flag is cleared once a set has
 * no rates left.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.Rates;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSet
{
	internal class SingleCPExchangeRatesSetPresenter : BaseSingleCPExchangeRatesSetPresenter
	{
		private readonly CPExchangeRatesPresenter compPointsExchangeRatesPresenter;

		public SingleCPExchangeRatesSetPresenter(CPExchangeRatesPresenter compPointsExchangeRatesPresenter, SingleCPExchangeRatesSetControl view,
			CompPointsExchangeRatesService compPointsExchangeRatesService)
			: base(compPointsExchangeRatesPresenter, view, compPointsExchangeRatesService)
		{
			this.compPointsExchangeRatesPresenter = compPointsExchangeRatesPresenter;
			
			// Every rate deletion reported by the rates presenter is routed to OnDeleteRates for
			// as long as both presenters live.
			this.compPointsExchangeRatesPresenter.OnDeleteRates += OnDeleteRates;
		}

		public override void Init(IDictionary<BLBaseGUID, string> limitPeriods)
		{
			// The rates presenter gets the service's format provider before base.Init runs with
			// the limit periods.
			compPointsExchangeRatesPresenter.Init(compPointsExchangeRatesService.FormatProvider);
			base.Init(limitPeriods);
		}

		private void OnDeleteRates(BLCompPointsExchangeRatesSet compPointsExchangeRatesSet)
		{
			// The flag is cleared only when the deletion leaves zero rates. With one or more rates
			// remaining, EnableExchangeChecked keeps its current value.
			if (!compPointsExchangeRatesSet.Rates.Any())
				EnableExchangeChecked = false;
		}
	}
}
