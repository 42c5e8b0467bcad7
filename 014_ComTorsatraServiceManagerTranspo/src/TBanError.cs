/*
 * Error entry for a ban, with an error guid and the player login, table name and tournament name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBanError : TBaseTransportObject {
        public TGuid error;
        public string playerLogin;
        public string tableName;
        public string tournamentName;

        public TBanError() {
        }

    }
} // namespace Com.Torsatra.ServiceManager.TransportLayer
