/*
 * Arguments to ban tournament players by guid for a number of minutes, with a message and kick and
 * pay-prize flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBanPlayerInTournamentArgs : TBaseTransportObject {
        public bool kick;
        public string message;
        public int minutes;
        public bool payPrize;
        public TGuid[] tournamentPlayersGuids;

        public TBanPlayerInTournamentArgs() {
        }
    }
}
