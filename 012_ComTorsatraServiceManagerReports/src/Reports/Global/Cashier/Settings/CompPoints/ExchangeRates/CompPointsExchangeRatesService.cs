/*
 * Serves the exchange rates editor. It loads rate settings and player level names from
 * repositories, exposes server constants, dictionaries, feature flags and formatting for the
 * current server, and saves edited settings. Dependencies are resolved once in the constructor
 * from per-server caches. GetRateSettings gathers both loads into one bean, and SaveRateSettings
 * reloads the report after a successful save.
 */
using CSharpFunctionalExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
	class CompPointsExchangeRatesService
	{
		private readonly IServer server;
		private readonly IReportContext reportContext;

		private readonly CompPointsRepository repository;
		private readonly PlayerLevelRepository playerLevelRepository;

		private readonly BLSessionData sessionData;
		private readonly ServerDictionaries serverDictionaries;
		private readonly FeatureManager featureManager;
		private readonly BLConstants constants;

		public CompPointsExchangeRatesService(IReportContext reportContext, IServer server)
		{
			this.reportContext = reportContext;
			this.server = server;

			repository = new CompPointsRepository(server);
			playerLevelRepository = new PlayerLevelRepository(server);

			sessionData = SessionDataCache.Instance[server];
			serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
			featureManager = FeatureManager.Instance;
			constants = sessionData.Constants;
			WebDocPageUrl = new WebDocPageUrl(server.Url);
		}

		public string GetWalletCurrencyCode(BLBaseGUID walletId)
		{
			return sessionData.GetWalletCurrencyCode(walletId);
		}

		public BLCompPointsExchangeType ExchangeTypes => constants.CompPointsExchangeType;

		/// <summary>
		/// Looks up the display name for an exchange type id in the server's exchange type
		/// dictionary.
		/// </summary>
		public string GetExchangeType(BLBaseGUID exchangeType) => serverDictionaries.GetDictionary("DYID_COMP_POINTS_EXCHANGE_TYPE")[exchangeType];

		public IDictionary<BLBaseGUID, string> GetLimitPeriods() => serverDictionaries.GetDictionary("DYID_COMP_POINTS_EXCHANGE_LIMIT_PERIODS");

		/// <summary>
		/// Checked against the feature manager on each read, not cached.
		/// </summary>
		public bool CompPointsLevelsFeatureEnabled => featureManager.HasFeature(new Feature(FeatureKeys.PLAYER_CP_LEVEL), server);

		public IFormatProvider FormatProvider => sessionData.ServerFormatProvider;

		public WebDocPageUrl WebDocPageUrl { get; }
		
		private async Task<ICollection<BLCompPointsExchangeRateSettings>> LoadRateSettings(string face, BLBaseGUID walletType)
		{
			var resultObject = await repository.GetCompPointsExchangeRateSettings(new BLGetCompPointsExchangeSettingsArgs(face, walletType));

			// A failed load yields null rather than an empty list, which GetRateSettings uses to
			// leave the bean's settings unset.
			return resultObject.IsLoaded ? resultObject.Objects.Cast<BLCompPointsExchangeRateSettings>().ToList() : null;
		}

		private async Task<BLPlayerLevelNames> LoadLevels()
		{
			var resultObject = await playerLevelRepository.GetPlayerLevelNames();

			// Only the first loaded object is used.
			return resultObject.IsLoaded ? resultObject.Objects.Cast<BLPlayerLevelNames>().First() : null;
		}

		public async Task<EditExchangeRatesBean> GetRateSettings(string face, BLBaseGUID walletType)
		{
			var bean = new EditExchangeRatesBean();

			// Both loads start before either is awaited, so the two requests run concurrently.
			// Result is read only after WhenAll, when both tasks have finished.
			var levelsTask = LoadLevels();
			var rateSettingsTask = LoadRateSettings(face, walletType);

			await Task.WhenAll(levelsTask, rateSettingsTask);

			var levels = levelsTask.Result;
			// A failed load leaves the matching bean property at its default, so the bean may
			// carry levels without settings or the reverse.
			if (levels != null)
			{
				bean.Levels = levels.CompPointsLevelNames;
			}

			var rateSettings = rateSettingsTask.Result;
			if (rateSettings != null)
			{
				// Sorted by Guid so the settings appear in a stable order.
				bean.CompPointsExchangeRateSettings = rateSettings.OrderBy(s => s.Guid).ToList();
			}

			return bean;
		}

		public async Task<bool> SaveRateSettings(ICollection<BLCompPointsExchangeRateSettings> compPointsExchangeRateSettings)
		{
			var resultObject = await repository.SetCompPointsExchangeRateSettings(compPointsExchangeRateSettings);
			if (resultObject.IsLoaded)
			{
				// The report is reloaded only after a successful save; on failure it is left as it
				// was and false is returned.
				reportContext.ReloadReport();
			}

			return resultObject.IsLoaded;
		}
	}
}
