/*
 * Wallet-scoped filter for player transfers by date range, initiators, player guids, sender and
 * recipient logins, and status guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TCommonPlayerTransfersFilter : TWalletsFilter {
        public TDateRange datePeriod;
        public TInitiatorFilter[] initiators;
        public TGuid[] playerIds;
        public TPlayerLogin recipientLogin;
        public TPlayerLogin senderLogin;
        public TGuid[] statusIds;

        public TCommonPlayerTransfersFilter() {
        }
    }
}
