/*
 * Player audit log filter extending TRepPeriodFilter: details mask, initiator client types,
 * initiators, operation guids and player guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TPlayerAuditLogFilter : TRepPeriodFilter {
        public string detailsMask;
        public TGuid[] initiatorClientTypes;
        public TInitiatorFilter[] initiators;
        public TGuid[] operations;
        public TGuid[] playerGuids;

        public TPlayerAuditLogFilter() {
        }
    }
}
