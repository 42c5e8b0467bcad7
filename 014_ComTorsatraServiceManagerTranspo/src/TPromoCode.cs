/*
 * A promo code definition: name, status, descriptions, bonus settings, limits, referrer and
 * campaign, usage types and tile color. Aliases are counted by activeAliases and usedAliases as
 * ints, while usageNumber is a long.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPromoCode : TIdentifiableTransportObject
    {
        public int activeAliases;
        public string aliasPrefix;
        public TAbstractBonusSetting[] bonusesSettings;
        public TLocalizedString[] descriptions;
        public TPromoCodeLimits limits;
        public string name;
        public TUser referrer;
        public TGuid referrerCampaignId;
        public string referrerCampaignName;
        public TGuid status;
        public string tileColor;
        public long usageNumber;
        public TGuid[] usageType;
        public bool useViaAlias;
        public int usedAliases;
    }
}
