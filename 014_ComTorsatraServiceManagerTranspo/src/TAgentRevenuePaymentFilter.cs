/*
 * Wallet-scoped filter for agent revenue payments by agent guids, networks, statuses, login mask
 * and report date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentRevenuePaymentFilter : TWalletsFilter {
        public TGuid[] agentIds;
        public string[] agentNetwork;
        public TGuid[] agentStatuses;
        public string loginMask;
        public TDateRange reportDate;

        public TAgentRevenuePaymentFilter() {
        }
    }
}
