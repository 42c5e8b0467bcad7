/*
 * Holds the promo code state after and before an audited change. Either side is null when the
 * transport has no values for it.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AuditLog.Details
{
	internal class PromoCodeAuditLogDetailsView : AuditLogDetailsView
	{
		public BLPromoCode NewValues { get; }

		public BLPromoCode OldValues { get; }

		public PromoCodeAuditLogDetailsView(BLPromoCode newValues, BLPromoCode oldValues)
		{
			NewValues = newValues;
			OldValues = oldValues;
		}
	}
}
