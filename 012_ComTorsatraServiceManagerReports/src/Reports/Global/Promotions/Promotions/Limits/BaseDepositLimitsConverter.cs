/*
 * Abstract base for promotion limits built on deposit amounts per currency. Subclasses supply
 * where the limits are stored and which BonusDepositLimitType applies. This class builds a
 * BonusDepositLimitsControl set up with the bean's currencies and that type. It then copies the
 * limit list into and out of the control.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal abstract class BaseDepositLimitsConverter : BasePromotionLimitConverter<BonusDepositLimitsControl>
	{
		protected abstract IReadOnlyList<CurrencyMoney> DepositLimits { get; set; }
		protected abstract BonusDepositLimitType LimitType { get; }

		protected override bool HasValue()
		{
			// The limit counts as set only when the list is non-null and has at least one currency
			// amount.
			return this.DepositLimits != null && this.DepositLimits.Any();
		}

		protected override BonusDepositLimitsControl CreateControl()
		{
			BonusDepositLimitsControl bonusDepositLimitsControl = new BonusDepositLimitsControl();
			bonusDepositLimitsControl.Init(bean.CurrenciesBean, this.LimitType);

			return bonusDepositLimitsControl;
		}

		protected override void SetValue(BonusDepositLimitsControl control)
		{
			control.SetLimits(this.DepositLimits);
		}

		protected override void SaveValue(BonusDepositLimitsControl control)
		{
			this.DepositLimits = control.Limits;
		}

		protected override void ResetValue()
		{
			// Reset stores null, which HasValue treats as not set.
			this.DepositLimits = null;
		}

		/// <summary>
		/// No validation rule is registered, so the deposit-limits control is never marked
		/// required.
		/// </summary>
		protected override void SetValidationProvider(DXValidationProvider validationProvider, BonusDepositLimitsControl control)
		{
		}
	}
}
