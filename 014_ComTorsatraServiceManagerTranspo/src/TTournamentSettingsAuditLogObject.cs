/*
 * Audit log object for tournament settings, adding their caption data.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TTournamentSettingsAuditLogObject : TAuditLogObject {
        public TTournamentSettingsCaptionData caption;
        
        public TTournamentSettingsAuditLogObject() {
        }
    }
}
