/*
 * Arguments for an agent revenue settings query: the agent guid and a withLimits flag that is
 * false unless set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TGetAgentRevenueSettingsArgs : TBaseTransportObject {
        public TGuid agentId;
        public bool withLimits;

        public TGetAgentRevenueSettingsArgs() {
        }
    }
}
