/*
 * Object an audit log entry refers to, given by name and type guid; subclasses add type-specific
 * data.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAuditLogObject : TIdentifiableTransportObject {
        public string objectName;
        public TGuid objectType;

        public TAuditLogObject() {
        }
    }
}
