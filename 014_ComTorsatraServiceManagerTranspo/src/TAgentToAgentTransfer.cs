/*
 * Transfer between an agent and a referenced agent, with amount, direction guid, comment, the
 * initiating user and a date that may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TAgentToAgentTransfer : TIdentifiableTransportObject {
        public TAgentInfo agent;
        public TMoney amount;
        public string comment;
        public System.Nullable<System.DateTime> date;
        public TGuid direction;
        public TUser initiator;
        public TAgentInfo refAgent;

        public TAgentToAgentTransfer() {
        }
    }
}
