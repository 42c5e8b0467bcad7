/*
 * Identifiable promotion usage record linking the promotion to the player, referrer, initiator and
 * verifier, with deposit currency, guid and payment system, the promo code alias, manual bonus
 * settings, text settings and resulting bonuses, plus status and nullable creation and finish
 * dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPromoUsage : TIdentifiableTransportObject
    {
        public string                               additionalInfo;
        /// <summary>
        /// The fully qualified type names resolve to the same types as the short names used
        /// elsewhere in this namespace, so either form may be used.
        /// </summary>
        public Com.Torsatra.ServiceManager.TransportLayer.TAffiliateInfo                      affiliateInfo;
        /// <summary>
        /// bonuses is typed as the empty base TPromoUsageBonusRewards, so it may hold a
        /// TPromoUsageBonusRewardsList or TP2pPromoUsageBonusRewards; cast it before reading reward
        /// arrays.
        /// </summary>
        public Com.Torsatra.ServiceManager.TransportLayer.TPromoUsageBonusRewards             bonuses;
        public string                               comment;
        public DateTime?                            creationDate;
		public TCurrencyCode                        depositCurrency;
		public TGuid                                depositGuid;
		public TGuid                                depositPaymentSystem;
		public String                               face;
		public DateTime?                            finishDate;
        public Com.Torsatra.ServiceManager.TransportLayer.TInitiator                          initiator;
        public Com.Torsatra.ServiceManager.TransportLayer.TAbstractBonusSetting[]             manualBonusSettings;
        public Com.Torsatra.ServiceManager.TransportLayer.TPublicPlayerInfo                   player;
        public String                               promoCodeAlias;
        public Com.Torsatra.ServiceManager.TransportLayer.TTextSource[]                       promoSettings;
        public TGuid                                promoType;
		public TGuid                                promotionId;
		public String                               promotionName;
        public Com.Torsatra.ServiceManager.TransportLayer.TPublicUserInfo                     referrer;
        public TGuid                                status;
        public string                               verifier;
    }
}
