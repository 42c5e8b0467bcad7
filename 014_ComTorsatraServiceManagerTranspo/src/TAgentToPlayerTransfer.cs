/*
 * Transfer between an agent and a player, with amount, direction guid, comment, the initiating
 * user and a date that may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TAgentToPlayerTransfer : TIdentifiableTransportObject {
        public TAgentInfo agent;
        public TMoney amount;
        public string comment;
        public System.Nullable<System.DateTime> date;
        public TGuid direction;
        public TUser initiator;
        public TPlayer player;

        public TAgentToPlayerTransfer() {
        }
    }
}
