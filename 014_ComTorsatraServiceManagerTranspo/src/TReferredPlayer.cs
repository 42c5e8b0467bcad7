/*
 * A player referred by another, with the promo code name, promotions text, an optional referral
 * date and bonus rewards for both sides.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TReferredPlayer : TIdentifiableTransportObject
    {
        public TPlayer player;
        public string promoCodeName;
        public string promotions;
        public DateTime? referred;
        public TBonusReward[] referredBonus;
        public TPublicPlayerInfo referredPlayer;
        public TBonusReward[] referrerBonus;
    }
}
