/*
 * Audit log filter extending TRepPeriodFilter, narrowing by details and object masks, initiator
 * client types, initiators, IP, one object guid and operation guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TAuditLogFilter : TRepPeriodFilter {
        public string detailsMask;
        public TGuid[] initiatorClientTypes;
        public TInitiatorFilter[] initiators;
        public string ip;
        public TGuid objectId;
        public string objectMask;
        public TGuid[] operations;

        public TAuditLogFilter() {
        }
    }
}
