/*
 * Shared backend of the wallet settings editor. The constructor gathers per-server data once:
 * session data, the reset period dictionary, and feature flags that decide which wallets the
 * editor shows. GetWalletSettings fetches the single settings object. SetWalletSettings saves an
 * edited copy and, if the server reports success, reloads the report the editor was opened from so
 * that it shows the new values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
	internal class WalletSettingsService
	{
		private readonly IReportContext report;
		private readonly WalletSettingsRepositary walletSettingsRepositary;
		public IDictionary<BLBaseGUID, string> PeriodTypes { get; }
		public BLSessionData SessionData { get; }

		public bool CashEnabled { get; }
		public bool TokensEnabled { get; }
		public bool PlaymoneyEnabled { get; }

		/// <summary>
		/// Default period type for a wallet that has no period limit.
		/// </summary>
		public BLBaseGUID DailyType => SessionData.Constants.DatePeriodIds.Daily;
		
		public WalletSettingsService(IServer server, IReportContext report)
		{
			this.report = report;
			// Session data is taken from a cache indexed by server.
			SessionData = SessionDataCache.Instance[server];
			walletSettingsRepositary = new WalletSettingsRepositary(server);
			FeatureManager manager = FeatureManager.Instance;
			AllDictionaries dictionaries = AllDictionaries.Instance;
			PeriodTypes = dictionaries.GetDictionary("DYID_WALLET_SETTINGS_RESET_PERIOD", server);
			// Same rule as the feature attributes on BLWalletSettings.AllowWalletExchanges:
			// multiple general wallets on and cash autoconversion off.
			CashEnabled = manager.HasFeature(new Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS), server) && !manager.HasFeature(new Feature(FeatureKeys.CASH_AUTOCONVERSION), server);
			TokensEnabled = manager.HasFeature(new Feature(FeatureKeys.TOKENS), server);
			// Either ring games or tournaments enables the play money wallet.
			PlaymoneyEnabled = manager.HasFeature(new Feature(FeatureKeys.RING_GAMES_BASE), server) ||
			                   manager.HasFeature(new Feature(FeatureKeys.TOURNAMENTS), server);
		}

		public async Task<BLWalletSettingsEditable> GetWalletSettings()
		{
			// Single throws unless the response holds exactly one object, and Cast throws if that
			// object is not a BLWalletSettingsEditable.
			return (await walletSettingsRepositary.GetWalletSettings()).Objects
				.Cast<BLWalletSettingsEditable>()
				.Single();
		}

		public async Task<bool> SetWalletSettings(BLWalletSettingsEditable walletSettings)
		{
			var    args     = await walletSettingsRepositary.SetWalletSettings(walletSettings);
			// IsLoaded serves as the success flag; on failure the report is left unchanged.
			var success = args.IsLoaded;
			if (success)
			{
				report.ReloadReport();
			}

			return success;
		}
	}
}
