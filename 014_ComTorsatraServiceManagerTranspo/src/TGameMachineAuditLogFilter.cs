/*
 * Game machine audit log filter extending TRepPeriodFilter: availability types, details and object
 * masks, face names, initiator client types, initiators, machine guids and operation types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TGameMachineAuditLogFilter : TRepPeriodFilter {
        public TGuid[] availabilityTypes;
        public string detailsMask;
        public string[] faceNames;
        public TGuid[] initiatorClientTypes;
        public TInitiatorFilter[] initiators;
        public TGuid[] machineGuids;
        public string objectMask;
        public TGuid[] operationTypes;

        public TGameMachineAuditLogFilter() {
        }
    }
}
