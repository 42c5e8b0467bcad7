/*
 * Formats the wallet settings report row as HTML sentences: one for whether cash wallet exchanges
 * are allowed, and one for each reset rule. Both reset properties share one formatter. It looks up
 * the wallet name through the row's session data and the period name through the server reset
 * period dictionary.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
	internal class
		WalletSettingsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLWalletSettings>
	{
		public override void Configure()
		{
			WithProperty(walletSettings => walletSettings.AllowWalletExchanges)
				.HasValueFormatter(FormatAllowWalletExchanges)
				.AsHtml();

			WithProperty(walletSettings => walletSettings.PlayMoneyResetValue)
				.HasValueFormatter(FormatPlayMoneyResetValue)
				.AsHtml();

			WithProperty(walletSettings => walletSettings.TokensResetValue)
				.HasValueFormatter(FormatPlayMoneyResetValue)
				.AsHtml();
		}

		private static string FormatAllowWalletExchanges(bool allowWalletExchanges)
		{
			// For example, true gives "<b>Cash wallets</b> exchanges for users are allowed".
			return $"<b>Cash wallets</b> exchanges for users are {(allowWalletExchanges ? "allowed" : "denied")}";
		}
		
		/// <summary>
		/// Three outcomes. A zero reset value means reset is denied. No period type means resets
		/// are allowed at any time. Otherwise the period count and the dictionary name of the
		/// period type are appended, so a count of 2 gives "... is allowed every 2 &lt;period
		/// name&gt;".
		/// </summary>
		private static string FormatPlayMoneyResetValue(ResetSettings resetSettings, BLReportBase context)
		{
			Money resetValue = resetSettings.ResetValue;
			var wallet = context.SessionData.GetWalletType(resetValue.Wallet);
			string walletName = $"<b>{wallet.Name}</b>";
			if (resetValue == Money.ZERO)
			{
				return $"{walletName} reset is denied";
			}

			string shortName = wallet.ShortName;
			if (resetSettings.PeriodType == null)
			{
				return $"{walletName} resets to {resetValue} {shortName} are allowed all the time";
			}

			string periodTypeName = context.ServerDictionaries
				.GetDictionary("DYID_WALLET_SETTINGS_RESET_PERIOD")[resetSettings.PeriodType];
			string period = $"{resetSettings.PeriodCount} {periodTypeName}";
			return $"{walletName} reset to {resetValue} {shortName} is allowed every {period}";
		}
	}
}
