/*
 * Agent payment record: payment state, date, counts of referred players and webmasters, revenue
 * from each group and the total revenue.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentPayment : TIdentifiableTransportObject {
        public TAgentInfo agent;
        public System.Nullable<System.DateTime> date;
        public TGuid paymentState;
        public long referredPlayers;
        public long referredWebmasters;
        public TMoney revenueFromPlayers;
        public TMoney revenueFromWebmasters;
        public TMoney totalRevenue;

        public TAgentPayment() {
        }
    }
}
