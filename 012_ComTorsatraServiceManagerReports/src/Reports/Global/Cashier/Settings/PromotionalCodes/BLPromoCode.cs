/*
 * Holds one promotional code on the client and converts it to and from its TPromoCode transport
 * form. One constructor builds a new code with empty limits, the given usage types and the active
 * status from the server's cached constants. The other fills every property from a received
 * transport. ConverToTransport writes back the editable fields and leaves out the usage count and
 * used aliases, which are only read.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Windows.Media;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    class BLPromoCode : Base.BLBaseLogicTransportable<TPromoCode>
    {
        public BLPromoCode(IReadOnlyList<BLBaseGUID> usageTypes, IServer server)
        {
            Limits = new BLPromoCodeLimits();
            UsageTypes = usageTypes;

            var constants = SessionDataCache.Instance[server].Constants;
            ServerConstants.BLTransactionPromoCodeStatus status = constants.TransactionPromoCodeStatus;
            Status = status.Active;
        }

        public BLPromoCode(TPromoCode transport, IServer server) : base(transport)
        {
            Name = transport.name;
            Descriptions = TLConverter.GetLocalizedStrings(transport.descriptions);

            // If the string does not convert to a Color, TileColor keeps default(Color). Its alpha
            // is 0, so ConverToTransport sends the colour back as null.
            var colorObj = ColorConverter.ConvertFromString(transport.tileColor);
            if (colorObj is Color)
            {
                var color = (Color)colorObj;
                TileColor = color;
            }

            Referrer = TLConverter.GetUser(transport.referrer, server);
            Limits = new BLPromoCodeLimits(transport.limits, server);
            ReferrerCampaignId = TLConverterBase.GetBaseGUID(transport.referrerCampaignId);
            BonusesSettings = BonusSettingsTransportConverter.GetSettings(transport.bonusesSettings, server);
            UsageTypes = TLConverterBase.GetGUIDsList(transport.usageType);
            Status = TLConverterBase.GetBaseGUID(transport.status);
            UsageNumber = transport.usageNumber;
            ActiveAliases = transport.activeAliases;
            AliasPrefix = transport.aliasPrefix;
            UseViaAlias = transport.useViaAlias;
            UsedAliases = transport.usedAliases;
        }

        public string Name { get; set; }

        public BLBaseGUID ReferrerCampaignId { get; set; }

        public IReadOnlyList<BLBaseBonusSetting> BonusesSettings { get; set; }

        /// <summary>
        /// Limits has no setter, so callers edit the object it holds rather than replace it.
        /// </summary>
        public BLPromoCodeLimits Limits { get; }

        public IReadOnlyList<BLBaseGUID> UsageTypes { get; set; }

        public BLBaseGUID Status { get; set; }

        public BLUser Referrer { get; set; }

        /// <summary>
        /// UsageNumber and UsedAliases are set only from a transport and are not written back by
        /// ConverToTransport.
        /// </summary>
        public long UsageNumber { get; }

        public int ActiveAliases { get; set; }

        public string AliasPrefix { get; set; }

        public bool UseViaAlias { get; set; }

        public int UsedAliases { get; }

        public Dictionary<LanguageCode, string> Descriptions { get; set; }

        public Color TileColor { get; set; }

        protected override TPromoCode ConverToTransport()
        {
            // A colour with alpha 0 goes out as null. Otherwise alpha is dropped and only RGB is
            // written as hex: red 255, green 128, blue 0 becomes #FF8000.
            string colorString = TileColor.A == 0 ? null : $"#{TileColor.R:X2}{TileColor.G:X2}{TileColor.B:X2}";
            return new TPromoCode
            {
                limits = Limits.CreateTransport(),
                name = Name,
                descriptions = TLConverter.PrepareLocalizedStrings(Descriptions),
                tileColor = colorString,
                referrer = TLConverter.PrepareUser(Referrer),
                bonusesSettings = BonusSettingsTransportConverter.PrepareSettings(BonusesSettings),
                usageType = TLConverter.PrepareGuidArray(UsageTypes),
                status = TLConverter.PrepareGuid(Status),
                referrerCampaignId = TLConverter.PrepareGuid(ReferrerCampaignId),
                activeAliases = ActiveAliases,
                aliasPrefix = AliasPrefix,
                useViaAlias = UseViaAlias
            };
        }
    }
}
