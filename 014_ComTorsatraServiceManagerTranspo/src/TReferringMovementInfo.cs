/*
 * Referral movement entry: a date that may be null and the referrer's guid and login.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TReferringMovementInfo : TBaseTransportObject {
        public System.Nullable<System.DateTime> date;
        public TGuid referrerId;
        public string referrerLogin;

        public TReferringMovementInfo() {
        }
    }
}
