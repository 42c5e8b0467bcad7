/*
 * Aggregate agent statistics: counts of agents, referred agents and referred players, and revenue
 * from agents, players, player deposits, adjustments and two kinds of chargebacks, with a total
 * revenue amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentStatistics : TIdentifiableTransportObject {
        public long agentsCount;
        public long referredAgents;
        public long referredPlayers;
        public TMoney revenueAdjustments;
        public TMoney revenueFromAgents;
        public TMoney revenueFromPlayerChargebacks;
        public TMoney revenueFromPlayers;
        public TMoney revenueFromPlayersDeposits;
        public TMoney revenueFromPlayersDepositsChargebacks;
        public TMoney totalRevenue;

        public TAgentStatistics() {
        }
    }
}
