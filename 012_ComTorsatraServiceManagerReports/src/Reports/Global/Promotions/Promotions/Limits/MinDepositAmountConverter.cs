/*
 * Maps the minimum-deposit limit onto the promotion's MinDepositAmount list of CurrencyMoney
 * values. BaseDepositLimitsConverter does the editing through the DepositLimits property and is
 * given BonusDepositLimitType.MinDeposit as its kind.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal class MinDepositAmountConverter : BaseDepositLimitsConverter
	{
		protected override IReadOnlyList<CurrencyMoney> DepositLimits
		{
			get
			{
				return Promotion.MinDepositAmount;
			}
			set
			{
				Promotion.MinDepositAmount = value;
			}
		}

		protected override BonusDepositLimitType LimitType => BonusDepositLimitType.MinDeposit;

		public override string ToString()
		{
			return "Min Deposit Amount";
		}
	}
}
