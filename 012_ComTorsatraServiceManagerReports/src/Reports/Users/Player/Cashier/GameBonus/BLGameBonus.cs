/*
 * One row of the game bonus report, filled entirely in the constructor from a single transport
 * record; every shown property is get-only. All amounts are built with the transport's wallet
 * GUID. The status and source texts are looked up by GUID in server dictionaries. The "Remaining
 * (In play)" value depends on status: an active bonus pairs its current amount with the in-play
 * amount, and any other status pairs the utilized amount instead.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    [ClassVersion("1.4")]
    internal class BLGameBonus : BLReportBase
    {
        protected BLGameBonus() { /*empty*/ }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="transport">Report from server</param>
        /// <param name="server">Server</param>
        public BLGameBonus(TGameBonus transport, IServer server)
            : base(transport, server)
        {
            Parameters = new BLTextSources(transport.bonusSettings, server);
            Description = transport.description;
            AccessRuleId = TLConverterBase.GetBaseGUID(transport.accessRuleId);
            Face = transport.face;
            CreationDate = TLConverterBase.GetDateTimeNullable(transport.creationDate);

            // This single wallet GUID is given to all four Money values, so initial, current,
            // in-play and utilized amounts share one currency.
            BLBaseGUID walletGuid = TLConverterBase.GetBaseGUID(transport.wallet);
            InitialAmount = new Money(TLConverter.GetDecimal(transport.initialAmount), walletGuid, false);
            CurrentAmount = new Money(TLConverter.GetDecimal(transport.currentAmount), walletGuid, false);
            LastChange = TLConverterBase.GetDateTime(transport.lastChangeDate);
            LastChangeComment = transport.lastChangeComment;

            Status = TLConverterBase.GetBaseGUID(transport.status);
            IReadOnlyDictionary<BLBaseGUID, string> statusDict =
                ServerDictionaries.GetDictionary("DYID_GAME_BONUS_STATUS");
            // The read-only dictionary indexer throws KeyNotFoundException when the status GUID is
            // missing from the dictionary, so an unknown status stops the row from being built.
            StatusString = statusDict[Status];

            var inPlayMoney = new Money(TLConverter.GetDecimal(transport.inPlayAmount), walletGuid, false);
            var utilizedMoney = new Money(TLConverter.GetDecimal(transport.utilizedAmount), walletGuid, false);
            // For example, an active bonus with a current amount of 50 and 10 in play shows the
            // pair (50, 10). An inactive bonus with 40 utilized and 10 in play shows (40, 10).
            GameBonusAmount = Status.Equals(Constants.GameBonusStatuses.Active) 
                ? new GameBonusAmount(CurrentAmount, inPlayMoney) 
                : new GameBonusAmount(utilizedMoney, inPlayMoney);

            BLBaseGUID promoTypeId = TLConverterBase.GetBaseGUID(transport.promoType);
            var promoTypeDict = ServerDictionaries.GetDictionary("DYID_PROMO_TYPE");
            // As with status, a promo type missing from the dictionary makes the indexer throw.
            // The link text is the promo type's display name.
            Source = new LinkValue(promoTypeDict[promoTypeId], true);
            PromoUsageId = TLConverterBase.GetBaseGUID(transport.promoUsageGuid);

            // ShortId and the player link both come from this one converted player.
            var player = new BLPlayer(transport.player, server);
            ShortId = player.ShortId;
            PlayerLogin = new PlayerExplorerLink(player);

            ReleaseStats = new BLTextSources(transport.releaseStats, server);
        }

        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        [DisplayText("Player")]
        [ShowLinkButton(true)]
        public LinkValue PlayerLogin { get; }

        [DisplayText("Face")]
        public String Face { get; }

        [DisplayText("Source")]
        [ShowLinkButton(linkKey: "PROMOTION_USAGES_LINK")]
        public LinkValue Source { get; }

        /// <summary>
        /// Exposes the base Guid under its own column name.
        /// </summary>
        [DisplayText("Game bonus id")]
        public BLBaseGUID GameBonusIdString => Guid;

        [DisplayText("Status")]
        public String StatusString { get; }

        [DisplayText("Description")]
        [MemoString]
        public String Description { get; }

        [DisplayText("Settings")]
        [MemoString]
        public BLTextSources Parameters { get; }

        [DisplayText("Initial amount")]
        public Money InitialAmount { get; }

        [DisplayText("Remaining (In play)")]
        public GameBonusAmount GameBonusAmount { get; }

        [DisplayText("Creation date")]
        [DisplayFormatString("G")]
        public DateTime? CreationDate { get; }

        [DisplayText("Last status change")]
        [DisplayFormatString("G")]
        public DateTime LastChange { get; }

        [DisplayText("Release stats")]
        [MemoString]
        [Feature(FeatureKeys.GAME_BONUS_RECOVERING)]
        public BLTextSources ReleaseStats { get; }

        /// <summary>
        /// These properties have no DisplayText; they keep raw values set in the constructor, and
        /// none of them appears in the column order.
        /// </summary>
        public BLBaseGUID PromoUsageId { get; }
        public BLBaseGUID Status { get; }
        public Money CurrentAmount { get; }
        public BLBaseGUID AccessRuleId { get; }
        public String LastChangeComment { get; }

        public override string GetCaption()
        {
            return "Game bonus";
        }

        public override String[] GetOrderProperties()
        {
            // CurrentAmount has no column of its own; it is visible only inside GameBonusAmount,
            // and only for active bonuses.
            return new String[]
                {
                    "Face", "GameBonusIdString", "CreationDate", "Source", "ShortId", "PlayerLogin", "InitialAmount",
                    "GameBonusAmount", "Parameters", "ReleaseStats", "Description", "StatusString", "LastChange"
                };
        }
    }
}
