/*
 * Chargeback record linking an agent and a player with an amount and a date that may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TAgentChargeback : TIdentifiableTransportObject {
        public TAgentInfo agent;
        public TMoney amount;
        public System.Nullable<System.DateTime> date;
        public TPlayer player;

        public TAgentChargeback() {
        }
    }
}
