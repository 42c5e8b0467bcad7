/*
 * Arguments to lift tournament bans by ban guid, with a comment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TUnbanPlayerInTournamentArgs : TBaseTransportObject {
        public TGuid[] banGuids;
        public string comment;

        public TUnbanPlayerInTournamentArgs() {
        }
    }
}
