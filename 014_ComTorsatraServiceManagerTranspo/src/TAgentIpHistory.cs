/*
 * One agent login session: the agent as a TUser, IP address with its location, login type,
 * description, and login and logout dates, either of which may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TAgentIpHistory : TIdentifiableTransportObject {
        public TUser agent;
        public string description;
        public string ipAddress;
        public TIpLocation ipLocation;
        public System.Nullable<System.DateTime> loginDate;
        public TGuid loginType;
        public System.Nullable<System.DateTime> logoutDate;

        public TAgentIpHistory() {
        }
    }
}
