/*
 * Builds a read-only report row for one remote system from a TRemoteSystem transport. The
 * constructor copies the connection fields and derives a list of supported currencies from the
 * system's wallets, using the per-server session data cache. Properties are set only in the
 * constructor and never change afterwards. GetOrderProperties fixes the column order for the
 * displayed fields. The wallet, authentication and balance-conversion properties have no display
 * attributes and are not in that order list.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
	[ClassVersion("1.3")]
	internal class RemoteSystemReport : BLReportBase
	{
		#region Properties

		[CommonCategory]
		[DisplayText("Login")]
		public string Login { get; }

		[CommonCategory]
		[DisplayText("Integration type")]
		public TypesSelector IntegrationType { get; }

		[CommonCategory]
		[DisplayText("Remote system")]
		public string Name { get; }

		[CommonCategory]
		[DisplayText("Password")]
		public string Password { get; }

		[CommonCategory]
		[DisplayText("Webservice URL")]
		[MemoString]
		public string WebserviceUrl { get; }

		[CommonCategory]
		[DisplayText("Website URL")]
		[MemoString]
		public string WebsiteUrl { get; }

		[CommonCategory]
		[DisplayText("Supported currencies")]
		[MemoString]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public string SupportedCurrencies { get; }

		[CommonCategory]
		[DisplayText("Face")]
		public string Face { get; }

		public bool AuthenticateReturnsPlayersDefaultWallet { get; }

		public BLBaseGUID DefaultWallet { get; }

		public IReadOnlyList<BLBaseGUID> Wallets{ get; }

		public bool SupportConvertedBalance { get; }

		public CurrencyCode CurrencyCodeForConvertBalance { get; }

		#endregion

		#region BLReportBase implementation

		public override string GetCaption()
		{
			return "Remote Systems";
		}

		public override string[] GetOrderProperties()
		{
			return new[] { nameof(Name), nameof(IntegrationType), nameof(Face), nameof(Login), nameof(Password),
				nameof(SupportedCurrencies), nameof(WebsiteUrl), nameof(WebserviceUrl) };
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Leaves every property at its default value; only the transport constructor fills them.
		/// </summary>
		protected RemoteSystemReport() { }

		protected RemoteSystemReport(TRemoteSystem transport, IServer server) : base(transport, server)
		{
			// Turns the transport's raw integration type into a selector, using the named
			// dictionary held by this server.
			IntegrationType = TLConverter.GetTypesSelector("DYID_INTEGRATION_TYPES", server, transport.integrationType);
			Login = transport.login;
			Name = transport.name;
			Password = transport.password;
			WebserviceUrl = transport.webserviceUrl;
			WebsiteUrl = transport.websiteUrl;
			DefaultWallet = transport.defaultWallet.GetBaseGUID();
			Wallets = transport.wallets.GetGUIDsList();
			AuthenticateReturnsPlayersDefaultWallet =
				transport.authenticateReturnsPlayersDefaultWallet;
			// The cache is per server, so each wallet's currency code is looked up on the same
			// server that produced the transport.
			var sessionDataCache = SessionDataCache.Instance[server];
			ICollection<string> currencyCodes = new List<string>();
			// The default wallet's currency is always listed first. The loop skips that wallet so
			// it is not listed twice. For example, a EUR default wallet plus a USD wallet gives
			// EUR then USD. Two different wallets with the same currency would each add their
			// code, because codes are not de-duplicated.
			currencyCodes.Add(sessionDataCache.GetWalletCurrencyCode(DefaultWallet));
			foreach (var wallet in Wallets)
			{
				if (!wallet.Equals(DefaultWallet))
				{
					currencyCodes.Add(sessionDataCache.GetWalletCurrencyCode(wallet));
				}
			}

			// Joins the collected codes, default first and then the rest in Wallets order, into
			// the single Supported currencies column.
			SupportedCurrencies = StringUtils.GetCommaSeparatedString(currencyCodes);
			SupportConvertedBalance = transport.supportConvertedBalanceInRsMasterGamingService3;
			CurrencyCodeForConvertBalance =
				transport.currencyForConvertBalanceInRsMasterGamingService3.Create();
			Face = transport.face;
		}

		#endregion
	}
}
