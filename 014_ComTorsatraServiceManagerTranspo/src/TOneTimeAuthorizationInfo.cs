/*
 * Login, password and url for a one-time authorization.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TOneTimeAuthorizationInfo : TBaseTransportObject {
        public string login;
        public string password;
        public string url;

        public TOneTimeAuthorizationInfo() {
        }
    }
}
