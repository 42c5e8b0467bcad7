/*
 * Wallet-scoped filter for player-to-player transfers by date range, initiators, login, player
 * guids, status guids and direction.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TPlayerToPlayerTransferFilter : TWalletsFilter {
        public TDateRange datePeriod;
        public TInitiatorFilter[] initiators;
        public TPlayerLogin login;
        public TGuid[] playerIds;
        public TGuid[] statusIds;
        public TGuid[] transferDirection;

        public TPlayerToPlayerTransferFilter() {
        }
    }
}
