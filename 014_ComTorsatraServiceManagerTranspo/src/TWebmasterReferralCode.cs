/*
 * Records a referral code linking a webmaster and a campaign, by TGuid and by login or name, with
 * nullable creation and update dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterReferralCode : TIdentifiableTransportObject
    {
        public TGuid campaignId;
        public string campaignName;
        public TGuid campaignType;
        public string code;
        public DateTime? creationDate;
        public DateTime? updateDate;
        public TGuid webmasterId;
        public string webmasterLogin;
    }
}
