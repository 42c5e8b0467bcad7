/*
 * Audit log operation type given by its own guid and a category guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAuditLogOperationType : TBaseTransportObject {
        public TGuid categoryId;
        public TGuid id;

        public TAuditLogOperationType() {
        }
    }
}
