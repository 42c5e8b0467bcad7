/*
 * Describes the wallet exchange history report, mapping GET_CURRENCY_EXCHANGES to
 * BLCurrencyExchange rows filtered by BLCurrencyExchangeFilter. It overrides neither ActionTree
 * nor DefaultActionType, so whatever ReportDescriptor defines for those applies here.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class CurrencyExchangeDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Wallets exchanges";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_CURRENCY_EXCHANGES;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLCurrencyExchange);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLCurrencyExchangeFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				// The permission text adds a server explorer suffix to Title and is kept as a
				// separate literal.
				return new PermissionsInfo("Wallets exchanges (Server Explorer)");
			}
		}
	}
}
