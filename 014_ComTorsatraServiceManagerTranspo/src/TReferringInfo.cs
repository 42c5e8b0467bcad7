/*
 * Referral link details: date, initiator guid, login and user type, link status, promo code guid
 * and name, and movement info.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TReferringInfo : TBaseTransportObject {
        public System.Nullable<System.DateTime> date;
        public TGuid initiatorId;
        public string initiatorLogin;
        public TGuid initiatorUserType;
        public TGuid linkStatus;
        public TReferringMovementInfo movementInfo;
        public TGuid promoCodeId;
        public string promoCodeName;

        public TReferringInfo() {
        }
    }
}
