/*
 * Multi-select limit over currency codes: the choices come from the bean's CurrencyCodes, and the
 * checked codes are read from and written to the promotion's DepositCurrencyCodes.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal class DepositCurrencyConverter : BaseMultiSelectionPromotionLimitConverter<CurrencyCode>
	{
		protected override IDictionary<CurrencyCode, string> Dictionary => bean.CurrencyCodes;

		protected override IReadOnlyList<CurrencyCode> SelectedIds
		{
			get
			{
				return Promotion.DepositCurrencyCodes;
			}
			set
			{
				Promotion.DepositCurrencyCodes = value;
			}
		}

		public override string ToString()
		{
			return "Deposit Currency";
		}
	}
}
