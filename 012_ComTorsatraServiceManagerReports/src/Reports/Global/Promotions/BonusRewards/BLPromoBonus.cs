/*
 * Builds one read-only row of the bonus rewards report from a TPromoBonus transport record and a
 * server. The constructor converts the transport fields into display-ready values: dictionary keys
 * become text through server lookups, raw GUIDs and dates are converted, and the player and
 * affiliate become explorer links. The attributes on each property tell the report how to show it.
 * GetOrderProperties fixes the column order, and DefaultExplorer points at the player link. Every
 * property is get-only, so a row never changes after it is built.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards {
    using System.Collections.Generic;
    using System.Text;
    using Base;
    using BaseUI;
    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Utils;
    using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
    using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
    using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
    using Registrators;
    using ReportsBase;
    using ReportsBase.Selectors;
    using Reports.Common;
    using Reports.Common.BonusReward;
    using Reports.Global.Promotions.Common;
    using Reports.Global.Promotions.Common.RandomPrize;
    using TransportLayer;
    using Users.Common;

    [ClassVersion("1.12")]
    class BLPromoBonus : BLReportBase, IPromotion {
        /// <summary>
        /// Serialization mode only
        /// </summary>
        protected BLPromoBonus() { }

        /// <summary>
        /// Fills every property in one pass. The base constructor runs first, so the inherited Guid
        /// that BonusId returns is already set.
        /// </summary>
        protected BLPromoBonus(TPromoBonus transport, IServer server) : base(transport, server) {
            // The bonus type text comes from the DYID_PROMO_BONUS_TYPE dictionary. When the bonus
            // is an unsealed random one, a suffix is added, so a type named X is shown as "X
            // (Unsealed random)".
            BonusType = TLConverter.GetDictionaryValueByKey("DYID_PROMO_BONUS_TYPE", transport.bonusType, server);
            if (transport.unsealedRandom) {
                BonusType += " (Unsealed random)";
            }
            Comment = StringUtils.ReplaceEndsOfLines(transport.comment);
            CreationDate = TLConverterBase.GetDateTime(transport.creationDate);
            ExpirationDate = TLConverterBase.GetDateTime(transport.expirationDate);
            Face = transport.face;
            LastChangeDate = TLConverterBase.GetDateTime(transport.lastChangeDate);
            LockedBonusSettings = new BLTextSources(transport.lockedBonusSettings, server);
            // GetPlayer may give null. In that case PlayerLogin and ShortId stay null, and the
            // player-view subclass falls back to an empty PlayerName.
            Player = TLConverter.GetPlayer(transport.player, server);
            if (Player != null) {
                PlayerLogin = new PlayerExplorerLink(Player);
                ShortId = Player.ShortId;
            }
            PromoUsageGuid = TLConverterBase.GetBaseGUID(transport.promoUsageGuid);
            ReleaseStats = new BLTextSources(transport.releaseStats, server);
            // Reward and BonusReward are both built from transport.reward by two separate calls.
            // Only Reward carries display attributes and appears in the column order.
            Reward = BonusRewardTransportConverter.GetBonusReward(transport.reward, server);
            BonusReward = BonusRewardTransportConverter.GetBonusReward(transport.reward, server);
            // Status holds the dictionary text for display, and StatusId keeps the same key as a
            // GUID for code that compares statuses.
            Status = TLConverter.GetDictionaryValueByKey("DYID_PROMO_BONUS_STATUS", transport.status, server);
            StatusId = TLConverterBase.GetBaseGUID(transport.status);
            var promoTypes = Constants.PromoTypes;
            var type = TLConverter.GetDictionaryValueByKey("DYID_PROMO_TYPE", transport.promoType, server);
            PromoTypeId = TLConverterBase.GetBaseGUID(transport.promoType);
            // Builds a two-line text: the promotion type name, then "ID: " followed by the short
            // form of the usage GUID. For a manual bonus with a known initiator named N, the first
            // line reads "T by N", where T is the type name.
            var promoUsage = new StringBuilder();
            promoUsage.Append(type);
            // The " by" part is added only when both checks pass. Any other promotion type, or a
            // missing usageInitiator, leaves just the type name on the first line.
            if (promoTypes.ManualBonus.Equals(PromoTypeId) && transport.usageInitiator != null) {
                promoUsage.Append(" by ");
                promoUsage.Append(transport.usageInitiator.name);
            }
            promoUsage.AppendLine();
            promoUsage.Append("ID: ");
            promoUsage.Append(BLHelper.GuidToShortString(PromoUsageGuid));
            PromoUsage = promoUsage.ToString();
            // affiliate
            if (transport.affiliateInfo != null) {
                var login = TLConverter.PrepareString(transport.affiliateInfo.login);
                var userType = TLConverterBase.GetBaseGUID(transport.affiliateInfo.userType);
                var userId = new BLGUID(transport.affiliateInfo.userId, server);
                if (userType.Equals(Constants.UserTypes.Agent)) {
                    Affiliate = new AgentExplorerLink(userId, login);
                } else if (userType.Equals(Constants.UserTypes.Webmaster)) {
                    Affiliate = new AffiliateExplorerLink(userId, login);
                }
            }
            PromotionId = TLConverterBase.GetBaseGUID(transport.promotionId);
            DepositCurrencyCode = CurrencyExtensions.Create(transport.depositCurrency);
            DepositPaymentSystem = TLConverterBase.GetBaseGUID(transport.depositPaymentSystem);
            ManualBonusSettings = BonusSettingsTransportConverter.GetSettings(transport.manualBonusSettings, server);
            BonusSetting = BonusSettingsTransportConverter.GetSetting(transport.bonusSetting, server);
            // Chosen options are applied only when the setting is a random-prize setting and the
            // transport lists choices. Any other setting type, or a null setting, skips this step.
            var randomSetting = BonusSetting as BLRandomPrizeBonusSetting;
            if (randomSetting != null && transport.chosenRandomOptions != null) {
                randomSetting.ChooseOptions(transport.chosenRandomOptions);
            }
        }

        [CommonCategory]
        [DisplayText("Reward type")]
        public string BonusType { get; }

        [CommonCategory]
        [DisplayText("Comment")]
        [MemoString]
        public string Comment { get; }

        [CommonCategory]
        [DisplayText("Creation date")]
        [DisplayFormatString("G")]
        public DateTime CreationDate { get; }

        /// <summary>
        /// Tied to the LOCKED_BONUSES feature key, as are LockedBonusSettings and ReleaseStats.
        /// </summary>
        [CommonCategory]
        [DisplayText("Expiration date")]
        [Feature(FeatureKeys.LOCKED_BONUSES)]
        [DisplayFormatString("G")]
        public DateTime ExpirationDate { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Last change date")]
        [DisplayFormatString("G")]
        public DateTime LastChangeDate { get; }

        [CommonCategory]
        [DisplayText("Locked bonus settings")]
        [Feature(FeatureKeys.LOCKED_BONUSES)]
        public BLTextSources LockedBonusSettings { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLogin { get; }

        /// <summary>
        /// Uses FeatureOperator.Or over the AGENTS and AFFILIATE keys, so either feature covers
        /// this column.
        /// </summary>
        [CommonCategory]
        [DisplayText("Affiliate")]
        [Feature(FeatureOperator.Or, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        [ShowLinkButton]
        public ExplorerLink Affiliate { get; }

        /// <summary>
        /// The link button uses the PROMO_USAGE_LINK key, unlike the player and affiliate columns,
        /// which use the plain button.
        /// </summary>
        [CommonCategory]
        [DisplayText("Promotion usage")]
        [MemoString]
        [ShowLinkButton("PROMO_USAGE_LINK")]
        public string PromoUsage { get; }

        [CommonCategory]
        [DisplayText("Release stats")]
        [Feature(FeatureKeys.LOCKED_BONUSES)]
        public BLTextSources ReleaseStats { get; }

        [CommonCategory]
        [DisplayText("Reward")]
        public BLBonusReward Reward { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; }

        /// <summary>
        /// Has no display attributes. It is kept for the usage link and feeds the "ID:" line of
        /// PromoUsage.
        /// </summary>
        public BLBaseGUID PromoUsageGuid { get; }

        /// <summary>
        /// Shows the row's inherited Guid under the bonus ID caption. This name is the one listed
        /// in the column order.
        /// </summary>
        [CommonCategory]
        [DisplayText("Bonus ID")]
        public BLBaseGUID BonusId {
            get { return Guid; }
        }

        /// <summary>
        /// These properties carry no display attributes and are absent from GetOrderProperties.
        /// They keep raw values for code that works on the row.
        /// </summary>
        public BLPlayer Player { get; }
        public BLBaseGUID StatusId { get; }
        public BLBaseGUID PromoTypeId { get; }
        public BLBaseGUID PromotionId { get; }
        public CurrencyCode DepositCurrencyCode { get; }
        public BLBaseGUID DepositPaymentSystem { get; }
        public IReadOnlyList<BLBaseBonusSetting> ManualBonusSettings { get; }
        public BLBaseBonusSetting BonusSetting { get; }

        /// <summary>
        /// Must name an existing property; here it is the player link column.
        /// </summary>
        public override string DefaultExplorer {
            get { return "PlayerLogin"; }
        }

        public BLBonusReward BonusReward { get; }

        public override string GetCaption() {
            return "Bonus Rewards";
        }

        /// <summary>
        /// Each entry must match a property name exactly. Reordering this list changes the column
        /// order, and a property missing from it is not placed by this list.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new[] {
                "Face",
                "BonusId",
                "ShortId",
                "PlayerLogin",
                "Affiliate",
                "CreationDate",
                "LastChangeDate",
                "PromoUsage",
                "BonusType",
                "Reward",
                "LockedBonusSettings",
                "ReleaseStats",
                "ExpirationDate",
                "Status",
                "Comment"
            };
        }
    }
}
