/*
 * Wallet-scoped filter for agent-to-agent transfers: agent guids, login masks for both agents,
 * amount and date ranges, faces, initiators and transfer directions.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentToAgentTransferFilter : TWalletsFilter {
        public TGuid[] agentIds;
        public string agentLoginMask;
        public TDecimalRange amountRange;
        public TDateRange datePeriod;
        public string[] faces;
        public TInitiatorFilter[] initiators;
        public string refAgentLoginMask;
        public TGuid[] transferDirection;

        public TAgentToAgentTransferFilter() {
        }
    }
}
