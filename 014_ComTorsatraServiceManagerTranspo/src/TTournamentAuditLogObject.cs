/*
 * Audit log object for a tournament, adding its caption data and game meta type guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TTournamentAuditLogObject : TAuditLogObject {
        public TTournamentCaptionData caption;
        public TGuid gameMetaType;
        
        public TTournamentAuditLogObject() {
        }
    }
}
