/*
 * Minimal affiliate reference: login, user guid and user type guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAffiliateInfo : TBaseTransportObject {
        public string login;
        public TGuid userId;
        public TGuid userType;

        public TAffiliateInfo() {
        }
    }
}
