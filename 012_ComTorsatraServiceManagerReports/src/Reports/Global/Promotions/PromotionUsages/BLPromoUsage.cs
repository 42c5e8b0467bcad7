/*
 * A report row for one promotion usage, filled once in the constructor from a TPromoUsage
 * transport object; every property is get-only. The properties marked with DisplayText are the
 * shown fields and GetOrderProperties fixes their order, while the others keep ids, the player,
 * the referrer and the deposit details. The Usage ID and Additional info fields carry the named
 * link buttons BONUS_REWARDS_LINK and ADDITIONAL_INFO_LINK.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    /// <summary>
    /// One usage of a promotion by a player: what was used, by whom, when, and through which
    /// deposit or referrer.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLPromoUsage : BLReportBase, IPromotion
    {
        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        protected BLPromoUsage()
        {
        }

        protected BLPromoUsage(TPromoUsage transport, IServer server) : base(transport, server)
        {
            // UsageIdString is the short-string form of this id and is the field that carries the
            // bonus rewards link.
            UsageId = transport.guid.GetBaseGUID();
            UsageIdString = BLHelper.GuidToShortString(UsageId);
            CreationDate = TLConverterBase.GetDateTime(transport.creationDate);
            FinishDate = TLConverterBase.GetDateTimeNullable(transport.finishDate);
            Face = transport.face;
            // Without a player in the transport, Player, PlayerLogin and ShortId keep their
            // defaults.
            if (transport.player != null)
            {
                Player = TLConverter.GetPublicPlayerInfo(transport.player, server);
                PlayerLogin = new PlayerExplorerLink(Player);
                ShortId = Player.ShortId;
            }
            PromoTypeId = transport.promoType.GetBaseGUID();
            // The status text below comes from the same dictionary lookup, keyed by
            // DYID_PROMO_USAGE_STATUS.
            PromoType = TLConverter.GetDictionaryValueByKey("DYID_PROMO_TYPE", transport.promoType, server);
            PromotionId = transport.promotionId.GetBaseGUID();
            PromotionName = transport.promotionName;
            DepositCurrencyCode = CurrencyExtensions.Create(transport.depositCurrency);
            DepositPaymentSystem = TLConverterBase.GetBaseGUID(transport.depositPaymentSystem);
            ManualBonusSettings = BonusSettingsTransportConverter.GetSettings(transport.manualBonusSettings, server);
            PromoCodeAlias = transport.promoCodeAlias;
            StatusId = transport.status.GetBaseGUID();
            Status = TLConverter.GetDictionaryValueByKey("DYID_PROMO_USAGE_STATUS", transport.status, server);
            // Null when the transport has no initiator.
            Initiator = transport.initiator?.name;
            Verifier = transport.verifier;
            Comment = StringUtils.ReplaceEndsOfLines(transport.comment);
            PromoSettings = new BLTextSources(transport.promoSettings, server);
            // Referrer and DepositGuidString must be set before AdditionalInfo, which reads both.
            if (transport.referrer != null)
            {
                Referrer = new UserExplorerLink(TLConverter.GetPublicUserInfo(transport.referrer, server));
            }
            if (transport.depositGuid != null)
            {
                // Stays null when there is no deposit guid.
                DepositGuidString = transport.depositGuid.GetBaseGUID().GuidToShortString();
            }
            // The column names the referrer when there is one, else the deposit; its link opens
            // that one.
            AdditionalInfo = Referrer != null
                ? "Referrer: " + Referrer
                : !string.IsNullOrEmpty(DepositGuidString) ? "Deposit: " + DepositGuidString : transport.additionalInfo;
            // Affiliate is set only for an agent or a webmaster user type; any other type, or no
            // affiliate info, leaves it null.
            if (transport.affiliateInfo != null)
            {
                var login = TLConverter.PrepareString(transport.affiliateInfo.login);
                var userType = transport.affiliateInfo.userType.GetBaseGUID();
                var userId = new BLGUID(transport.affiliateInfo.userId, server);
                if (userType.Equals(Constants.UserTypes.Agent))
                {
                    Affiliate = new AgentExplorerLink(userId, login);
                }
                else if (userType.Equals(Constants.UserTypes.Webmaster))
                {
                    Affiliate = new AffiliateExplorerLink(userId, login);
                }
            }
        }

        /// <summary>
        /// Not among the ordered fields; it backs UsageIdString.
        /// </summary>
        public BLBaseGUID UsageId { get; }

        [CommonCategory]
        [DisplayText("Usage ID")]
        [ShowLinkButton("BONUS_REWARDS_LINK")]
        public string UsageIdString { get; }

        [CommonCategory]
        [DisplayText("Creation date")]
        [DisplayFormatString("G")]
        public DateTime CreationDate { get; }

        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime? FinishDate { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        /// <summary>
        /// The full player info behind PlayerLogin and ShortId; not itself listed in
        /// GetOrderProperties.
        /// </summary>
        public BLPublicPlayerInfo Player { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLogin { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        [CommonCategory]
        [DisplayText("Affiliate")]
        [ShowLinkButton]
        public ExplorerLink Affiliate { get; }

        public BLBaseGUID PromoTypeId { get; }

        [CommonCategory]
        [DisplayText("Promo type")]
        public string PromoType { get; }

        public BLBaseGUID PromotionId { get; }

        public CurrencyCode DepositCurrencyCode { get; }

        public BLBaseGUID DepositPaymentSystem { get; }

        /// <summary>
        /// Converted once from the transport's manual bonus settings; not a shown field.
        /// </summary>
        public IReadOnlyList<BLBaseBonusSetting> ManualBonusSettings { get; }

        [CommonCategory]
        [DisplayText("Promotion")]
        public string PromotionName { get; }

        [CommonCategory]
        [DisplayText("Promo code")]
        public string PromoCodeAlias { get; }

        public BLBaseGUID StatusId { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        public string Initiator { get; }

        [CommonCategory]
        [DisplayText("Verifier")]
        public string Verifier { get; }

        [CommonCategory]
        [DisplayText("Settings")]
        [MemoString]
        public BLTextSources PromoSettings { get; }

        /// <summary>
        /// Read by the constructor when it builds AdditionalInfo.
        /// </summary>
        public UserExplorerLink Referrer { get; }

        /// <summary>
        /// Empty or null means no deposit, which lets AdditionalInfo fall back to the transport's
        /// text.
        /// </summary>
        public string DepositGuidString { get; }

        [CommonCategory]
        [DisplayText("Additional info")]
        [ShowLinkButton("ADDITIONAL_INFO_LINK")]
        public string AdditionalInfo { get; }

        [CommonCategory]
        [DisplayText("Comment")]
        [MemoString]
        public string Comment { get; }

        public override string GetCaption()
        {
            return "Promotion usage";
        }

        /// <summary>
        /// Lists all sixteen DisplayText properties by nameof, so a renamed property is also
        /// renamed here.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       nameof(UsageIdString),
                       nameof(CreationDate),
                       nameof(FinishDate),
                       nameof(Face),
                       nameof(PlayerLogin),
                       nameof(ShortId),
                       nameof(Affiliate),
                       nameof(PromoType),
                       nameof(PromotionName),
                       nameof(PromoCodeAlias),
                       nameof(Status),
                       nameof(Initiator),
                       nameof(Verifier),
                       nameof(PromoSettings),
                       nameof(AdditionalInfo),
                       nameof(Comment)
                   };
        }
    }
}
