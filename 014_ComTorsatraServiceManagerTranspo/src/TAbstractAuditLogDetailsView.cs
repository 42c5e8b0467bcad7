/*
 * Fieldless base for audit log detail views; the subclasses shown pair old and new values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAbstractAuditLogDetailsView : TBaseTransportObject {
        public TAbstractAuditLogDetailsView() {
        }
    }
}
