/*
 * Wallet-scoped filter for agent-player transfers by agent and player guids, agent login mask,
 * player login or short id, amount and date ranges, faces, initiators, directions and one transfer
 * guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentToPlayerTransferFilter : TWalletsFilter {
        public TGuid[] agentIds;
        public string agentLoginMask;
        public TDecimalRange amountRange;
        public TDateRange datePeriod;
        public string[] faces;
        public TInitiatorFilter[] initiators;
        public TGuid[] playerIds;
        public TPlayerLogin playerLogin;
        public TPlayerShortId playerShortId;
        public TGuid[] transferDirection;
        public TGuid transferId;

        public TAgentToPlayerTransferFilter() {
        }
    }
}
