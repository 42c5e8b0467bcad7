/*
 * Audit log record for game machines, adding availability type, face and the player involved.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TGameMachineAuditLogRecord : TAuditLogRecord {
        public TGuid availabilityType;
        public string face;
        public TUser player;

        public TGameMachineAuditLogRecord() {
        }
    }
}
