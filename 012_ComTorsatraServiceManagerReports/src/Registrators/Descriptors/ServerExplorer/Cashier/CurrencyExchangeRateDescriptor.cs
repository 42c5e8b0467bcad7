/*
 * Describes the currency exchange rate settings report, which GET_CURRENCY_EXCHANGE_RATES_REPORT
 * loads into BLCurrencyExchangeRateRow rows. It takes no real filter: the filter type is
 * BLEmptyFilter and VisibleFilter is false. Editing a rate is both the first action and the
 * default action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class CurrencyExchangeRateDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Currency exchange rates";
			}
		}

		/// <summary>
		/// Returns false, paired with BLEmptyFilter as the FilterReportType below.
		/// </summary>
		public override bool VisibleFilter
		{
			get
			{
				return false;
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_CURRENCY_EXCHANGE_RATES_REPORT;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLCurrencyExchangeRateRow);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLEmptyFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				// Unlike most descriptors here, the permission string carries no server explorer
				// suffix and matches Title exactly.
				return new PermissionsInfo("Currency exchange rates");
			}
		}

		public override IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// The entries are edit, a separator, and then the rate history view, rebuilt on
				// each read.
				return new ITreeConfigActionItem[3]
				{
					new EditCurrencyExchangeRateAction(),
					new ActionSeparator(),
					new ViewCurrencyExchangeRatesHistory()
				};
			}
		}

		public override Type DefaultActionType
		{
			get
			{
				return typeof(EditCurrencyExchangeRateAction);
			}
		}
	}
}
