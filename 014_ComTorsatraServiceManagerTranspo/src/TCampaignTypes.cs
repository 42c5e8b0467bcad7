/*
 * Holds integer codes for campaign kinds. These cover agent revenue-share, gross-revenue,
 * pay-per-acquisition and VIP-member schemes, sub-agent online and offline schemes, and the
 * cost-per-acquisition, revenue-share and sub-affiliate types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCampaignTypes: TBaseTransportObject
    {
        public int agentGrossRevenueOffline;
        public int agentGrossRevenueOnline;
        public int agentPayPerAcquisition;
        public int agentRevenuePerVipMember;
        public int agentRevenueShareOffline;
        public int agentrevenueShareOnline;
        public int cost_per_acquisition;
        public int revenue_share;
        public int subAgentGrossOffline;
        public int subAgentGrossOnline;
        public int subAgentOffline;
        public int subAgentOnline;
        public int sub_affiliate;
    }
}
