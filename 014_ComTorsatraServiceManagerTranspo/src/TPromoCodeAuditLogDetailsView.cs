/*
 * Audit log detail view holding a promo code's old and new values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TPromoCodeAuditLogDetailsView : TAbstractAuditLogDetailsView {
        public TPromoCode newValues;
        public TPromoCode oldValues;

        public TPromoCodeAuditLogDetailsView() {
        }
    }

}
