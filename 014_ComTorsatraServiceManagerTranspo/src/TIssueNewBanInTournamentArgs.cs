/*
 * Arguments to issue new tournament bans for the given ban guids, with minutes, message, kick and
 * pay-prize flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TIssueNewBanInTournamentArgs : TBaseTransportObject {
        public TGuid[] banGuids;
        public bool kick;
        public string message;
        public int minutes;
        public bool payPrize;

        public TIssueNewBanInTournamentArgs() {
        }
    }
}
