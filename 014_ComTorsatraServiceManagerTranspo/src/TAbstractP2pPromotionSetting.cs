/*
 * Holds one peer-to-peer promotion setup: an approval flag, expiration settings, a type id, and
 * separate arrays of bonus settings for the referred side and the referrer side.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractP2pPromotionSetting : TBaseTransportObject
    {
        public bool administratorApprovalNeeded;
        public TP2pPromotionExpirationSettings expirationSettings;
        public TGuid promoType;
        public TAbstractBonusSetting[] referredBonusesSettings;
        public TAbstractBonusSetting[] referrerBonusesSettings;
    }
}
