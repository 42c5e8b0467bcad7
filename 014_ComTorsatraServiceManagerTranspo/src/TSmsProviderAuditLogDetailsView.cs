/*
 * Audit log detail view holding an SMS provider's old and new values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TSmsProviderAuditLogDetailsView : TAbstractAuditLogDetailsView {
        public TSmsProvider newValues;
        public TSmsProvider oldValues;

        public TSmsProviderAuditLogDetailsView() {
        }
    }

}
