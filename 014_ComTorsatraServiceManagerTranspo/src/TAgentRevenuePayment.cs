/*
 * Agent revenue payment with a start date and a date: counts of referred agents and players,
 * revenue from agents, players and player deposits, the total and a comment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentRevenuePayment : TIdentifiableTransportObject {
        public TAgentInfo agent;
        public string comment;
        public System.Nullable<System.DateTime> date;
        public long referredAgents;
        public long referredPlayers;
        public TMoney revenueFromAgents;
        public TMoney revenueFromPlayers;
        public TMoney revenueFromPlayersDeposits;
        public System.Nullable<System.DateTime> startDate;
        public TMoney totalRevenue;

        public TAgentRevenuePayment() {
        }
    }
}
