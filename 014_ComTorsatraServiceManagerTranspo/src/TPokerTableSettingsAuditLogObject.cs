/*
 * Audit log object for poker table settings, adding a boost flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    
    public class TPokerTableSettingsAuditLogObject : TAuditLogObject {
        public bool boost;
        
        public TPokerTableSettingsAuditLogObject() {
        }
    }
}
