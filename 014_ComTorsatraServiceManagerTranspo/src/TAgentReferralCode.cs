/*
 * Referral code record naming its agent and campaign both by guid and by login or name, with
 * campaign type, the code and creation and update dates that may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentReferralCode : TIdentifiableTransportObject {
        public TGuid agentId;
        public string agentLogin;
        public TGuid campaignId;
        public string campaignName;
        public TGuid campaignType;
        public string code;
        public System.Nullable<System.DateTime> creationDate;
        public System.Nullable<System.DateTime> updateDate;

        public TAgentReferralCode() {
        }
    }
}
