/*
 * Fieldless base for audit log details; TMemoStringAuditLogDetails and TViewLinkAuditLogDetails
 * derive from it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAbstractAuditLogDetails : TBaseTransportObject {
        public TAbstractAuditLogDetails() {
        }
    }
}
