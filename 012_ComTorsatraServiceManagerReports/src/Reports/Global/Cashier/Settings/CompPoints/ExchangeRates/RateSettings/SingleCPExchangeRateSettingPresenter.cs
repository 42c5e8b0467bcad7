/*
 * Coordinates one exchange rate setting tab. A set selected in the sets presenter is forwarded to
 * the single-set presenter. Toggling exchange re-highlights the tab header and refreshes the sets
 * list. Init primes both presenters, and SetCompPointsExchangeRatesSetting supplies the setting
 * that the tab title, the sets list and OnEnableExchange all depend on.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSet;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RatesSets;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSettings
{
	internal class SingleCPExchangeRateSettingPresenter
	{		
		private readonly SingleCPExchangeRateSettingsTabPage view;
		private readonly BaseSingleCPExchangeRatesSetPresenter singleCompPointsExchangeRatesSetPresenter;
		private readonly CPExchangeRatesSetsPresenter compPointsExchangeRatesSetsPresenter;
		private readonly CompPointsExchangeRatesService compPointsExchangeRatesService;

		/// <summary>
		/// Remains null until SetCompPointsExchangeRatesSetting is called; OnEnableExchange reads
		/// it, so a setting must be assigned before exchange is toggled.
		/// </summary>
		private BLCompPointsExchangeRateSettings rateSetting;

		public SingleCPExchangeRateSettingPresenter(BaseSingleCPExchangeRatesSetPresenter singleCompPointsExchangeRatesSetPresenter, 
			CPExchangeRatesSetsPresenter compPointsExchangeRatesSetsPresenter, SingleCPExchangeRateSettingsTabPage view, 
			CompPointsExchangeRatesService compPointsExchangeRatesService)
		{
			this.view = view;
			this.singleCompPointsExchangeRatesSetPresenter = singleCompPointsExchangeRatesSetPresenter;
			this.compPointsExchangeRatesService = compPointsExchangeRatesService;
			this.compPointsExchangeRatesSetsPresenter = compPointsExchangeRatesSetsPresenter;
			this.compPointsExchangeRatesSetsPresenter.OnSelect += OnSelect;
			this.singleCompPointsExchangeRatesSetPresenter.OnEnableExchange += OnEnableExchange;
		}

		public SingleCPExchangeRateSettingsTabPage View { get { return view; } }

		public void Init(IReadOnlyDictionary<BLBaseGUID, string> levels)
		{
			// The single-set presenter receives limit periods fetched from the service, while the
			// sets presenter receives the caller's levels.
			singleCompPointsExchangeRatesSetPresenter.Init(compPointsExchangeRatesService.GetLimitPeriods());
			compPointsExchangeRatesSetsPresenter.Init(levels);			
		}

		public void SetCompPointsExchangeRatesSetting(BLCompPointsExchangeRateSettings rateSetting)
		{
			this.rateSetting = rateSetting;
			// The tab title is built from the wallet's currency code and the exchange type, both
			// resolved by the service.
			view.SetText(compPointsExchangeRatesService.GetWalletCurrencyCode(rateSetting.WalletType),
				compPointsExchangeRatesService.GetExchangeType(rateSetting.ExchangeType));
			compPointsExchangeRatesSetsPresenter.SetRateSetting(rateSetting);
		}

		private void OnSelect(BLBaseCompPointsExchangeRatesSet ratesSet)
		{
			singleCompPointsExchangeRatesSetPresenter.SetRatesSet(ratesSet);
		}

		private void OnEnableExchange(bool enable)
		{
			// Bold is decided by whether the whole setting has any enabled rate, not by the enable
			// argument for the one set.
			view.Highlight(rateSetting.HasOneOrMoreEnabledRates);
			compPointsExchangeRatesSetsPresenter.RefreshData();
		}

		public bool Validate()
		{
			// Only the single-set presenter takes part in validation.
			return singleCompPointsExchangeRatesSetPresenter.Validate();
		}
	}
}
