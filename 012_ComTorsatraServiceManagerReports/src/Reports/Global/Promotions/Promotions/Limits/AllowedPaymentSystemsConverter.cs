/*
 * Multi-selection promotion limit for payment systems. Choices and captions come from the bean's
 * PaymentSystems dictionary, keyed by GUID. The selected GUIDs are read from and written to the
 * promotion's AllowedPaymentSystem.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal class AllowedPaymentSystemsConverter : BaseMultiSelectionPromotionLimitConverter<BLBaseGUID>
	{
		protected override IDictionary<BLBaseGUID, string> Dictionary => this.bean.PaymentSystems;

		protected override IReadOnlyList<BLBaseGUID> SelectedIds
		{
			get => this.Promotion.AllowedPaymentSystem;
			set => this.Promotion.AllowedPaymentSystem = value;
		}

		public override string ToString()
		{
			return "Allowed payment systems";
		}
	}
}
