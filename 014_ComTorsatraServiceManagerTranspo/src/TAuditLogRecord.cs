/*
 * One audit log entry: date, client type, IP, user agent, initiator, target object, operation type
 * guid and details.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAuditLogRecord : TIdentifiableTransportObject {
        public TGuid clientType;
        public System.Nullable<System.DateTime> date;
        public TAbstractAuditLogDetails details;
        public TInitiator initiator;
        public string ipAddress;
        /// <summary>
        /// The @ prefix lets the field be named object, a reserved C# word.
        /// </summary>
        public TAuditLogObject @object;
        public TGuid operationType;
        public string userAgent;

        public TAuditLogRecord() {
        }
    }
}
