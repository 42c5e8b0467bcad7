/*
 * Maps the maximum-deposit limit onto the promotion's MaxDepositAmount list of CurrencyMoney
 * values. BaseDepositLimitsConverter does the editing through the DepositLimits property and is
 * given BonusDepositLimitType.MaxDeposit as its kind.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal class MaxDepositAmountConverter : BaseDepositLimitsConverter
	{
		protected override IReadOnlyList<CurrencyMoney> DepositLimits
		{
			get
			{
				return Promotion.MaxDepositAmount;
			}
			set
			{
				Promotion.MaxDepositAmount = value;
			}
		}

		protected override BonusDepositLimitType LimitType => BonusDepositLimitType.MaxDeposit;

		public override string ToString()
		{
			return "Max Deposit Amount";
		}
	}
}
