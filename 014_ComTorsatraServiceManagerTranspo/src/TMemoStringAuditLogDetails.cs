/*
 * Audit log details made of an array of text sources.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TMemoStringAuditLogDetails : TAbstractAuditLogDetails {
        public TTextSource[] memoText;

        public TMemoStringAuditLogDetails() {
        }
    }
}
