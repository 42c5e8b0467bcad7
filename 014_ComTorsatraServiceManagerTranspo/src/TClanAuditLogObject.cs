/*
 * Audit log object for a clan, adding its numeric short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    
    public class TClanAuditLogObject : TAuditLogObject {
        public int clanShortId;
        
        public TClanAuditLogObject() {
        }
    }
}
