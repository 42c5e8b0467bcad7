/*
 * Referral settings of a player: campaign type id and name, a bonus enabled flag, text memo parts
 * and peer-to-peer promotion settings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerReferringSettings : TIdentifiableTransportObject
    {
        public TTextSource[] asMemo;
        public bool bonusEnabled;
        public TGuid campaignType;
        public string campaignTypeName;
        public TPlayer player;
        public TAbstractP2pPromotionSetting[] promotionSettings;
    }
}
