/*
 * Agent revenue row for a referred agent, with gross revenue percents held as affiliate
 * parameters.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentRevenueFromAgents : TAbstractAgentRevenue {
        public TAbstractAffiliateParameter[] grossRevenuePercents;
        public TAgentInfo referredAgent;

        public TAgentRevenueFromAgents() {
        }
    }
}
