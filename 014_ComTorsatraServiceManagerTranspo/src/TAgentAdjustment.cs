/*
 * Adjustment record from TBaseAdjustment tied to one agent and a face name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TAgentAdjustment : TBaseAdjustment {
        public TAgentInfo agent;
        public string face;

        public TAgentAdjustment() {
        }
    }
}
