/*
 * One row of the referred players report, built from a TReferredPlayer transport. The constructor
 * converts each transport field into a display value. These are the referring player's account,
 * the promo code and promotions text, the referral date, both sides' bonuses as summable values,
 * and a link and status for the referred player. Attributes give each property its caption,
 * category and feature key, and GetOrderProperties fixes the column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Referring.ReferredPlayers
{
    [ClassVersion("1.6")]
    internal class BLReferredPlayer : BLReportBase
    {
        protected BLReferredPlayer()
        {
        }

        protected BLReferredPlayer(TReferredPlayer transport, IServer server)
            : base(transport, server)
        {
            // Only the account of the converted referring player is kept.
            var tlPlayer = TLConverter.GetPlayer(transport.player, server);
            Player = tlPlayer.Account;
            PromoCodeName = transport.promoCodeName;
            Promotions = transport.promotions;
            Referred = transport.referred.GetDateTime();
            // The bonus rewards of each side become SummableValues through
            // BonusRewardTransportConverter, using the same server.
            ReferredBonus = BonusRewardTransportConverter.GetBonusRewardSummableValues(transport.referredBonus, server);

            // The referred player is converted once and used for both the explorer link and the
            // status, including its reactivation date.
            var tlReferredPlayer = TLConverter.GetPublicPlayerInfo(transport.referredPlayer, server);
            ReferredPlayer = new PlayerExplorerLink(tlReferredPlayer, true);
            // Constants and ServerDictionaries come from the base class; they are available
            // because base(transport, server) has already run.
            PlayerStatus = new PlayerStatusInfo(tlReferredPlayer.StatusId, tlReferredPlayer.ReactivationDate, true, Constants, ServerDictionaries);

            ReferrerBonus = BonusRewardTransportConverter.GetBonusRewardSummableValues(transport.referrerBonus, server);
        }

        [CommonCategory]
        [DisplayText("Player")]
        public string Player { get; }

        /// <summary>
        /// The Feature attribute ties this column to the PROMOTIONAL_CODES feature key.
        /// </summary>
        [CommonCategory]
        [DisplayText("Promotional code")]
        [Feature(FeatureKeys.PROMOTIONAL_CODES)]
        public string PromoCodeName { get; }

        [CommonCategory]
        [DisplayText("Promotions")]
        [MemoString]
        public string Promotions { get; }

        [CommonCategory]
        [DisplayText("Referred")]
        public DateTime Referred { get; }

        [CommonCategory]
        [DisplayText("Referred player bonuses")]
        public SummableValues<BLBonusReward> ReferredBonus { get; }

        [CommonCategory]
        [DisplayText("Referred player")]
        [ShowLinkButton]
        public PlayerExplorerLink ReferredPlayer { get; }

        [CommonCategory]
        [DisplayText("Referred player status")]
        public PlayerStatusInfo PlayerStatus { get; }

        [CommonCategory]
        [DisplayText("Referrer bonuses")]
        public SummableValues<BLBonusReward> ReferrerBonus { get; }

        public override string GetCaption()
        {
            return "Referred Players";
        }

        /// <summary>
        /// The column order differs from the declaration order. The strings must match the property
        /// names exactly, because the compiler does not check them.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "Player", "ReferredPlayer", "Referred", "PlayerStatus", "Promotions", "ReferrerBonus", "ReferredBonus", "PromoCodeName" };
        }
    }
}
