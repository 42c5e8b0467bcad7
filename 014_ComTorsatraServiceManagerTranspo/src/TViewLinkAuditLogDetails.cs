/*
 * Fieldless audit log details type derived from TAbstractAuditLogDetails.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TViewLinkAuditLogDetails : TAbstractAuditLogDetails {
        public TViewLinkAuditLogDetails() {
        }
    }
}
