/*
 * Builds one row of the poker table history report from a TPokerTable transport object. The
 * constructor converts the ids and dates, then looks the game up by name in the session's games
 * config to get its caption, meta type and wallet. From those it derives the currency, the hands
 * link, the attributes and the stake column. Poker and Chinese poker tables get different stake
 * representations, and any other meta type throws. UpdateProperties later refreshes only the
 * finish date and the open state from a newer transport.
 */
using System;
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;

    /// <summary>
    /// Abstract base for table history rows; derived reports add only their caption and column
    /// order.
    /// </summary>
    internal abstract class PokerTableGroupHistoryReport : BLReportBase
    {
        protected PokerTableGroupHistoryReport()
        {
        }

        protected PokerTableGroupHistoryReport(TPokerTable info, IServer server)
            : base(info, server)
        {
            // While the base still reports an unknown state, the transport is not read and every property
            // keeps its default.
            if (StatusState == ObjectStatus.StateUnknown)
            {
                return;
            }

            TableId = TLConverter.GetBaseGUID(info.tableId);
            TableSettingId = TLConverter.GetBaseGUID(info.settingsId);

            // The table's game name must be present in GamesDictionary, because the caption, meta
            // type and wallet of the row all come from that entry.
            var gameType = SessionData.GamesConfig.GamesDictionary[info.gameName];

            GameType = gameType.Caption;
            GameMetaType = gameType.GameMetaType;

            JackpotName = info.jackpotName;

            // Turns the raw attribute array into enum values against the known attribute
            // constants, then pairs them with the meta type read just above.
            var attr = new PokerTableAttributeEnumConverter(Constants.PokerTableAttributes)
                .CreateEnumList(info.attributesArray);
            Attributes = new PokerTableAttributes(attr, GameMetaType);

            StartDate = TLConverter.GetDateTime(info.startDate);
            // A missing finish date marks a table that is still running, and FinishDate then keeps
            // default(DateTime).
            if (info.finishDate.HasValue)
            {
                FinishDate = TLConverter.GetDateTime(info.finishDate);
            }
            else
            {
                IsOpened = true;
            }

            WalletId = gameType.Wallet;
            MoneyType = SessionData.GetWalletCurrencyCode(WalletId);

            Name = info.name;

            var walletType = SessionData.GetWalletType(WalletId);
            int handsValue = info.hands;
            // Hands becomes a link only when the count is non-zero and the wallet has the
            // Accountable flag. For example, 0 hands on an accountable wallet gives no link, and
            // 12 hands on a wallet without the flag also gives none.
            bool isLink = (walletType.WalletAttribute & WalletAttribute.Accountable) != 0;
            Hands = new NumericLinkValue(handsValue, (handsValue != 0) & isLink);

            // Read from the same settingsId as TableSettingId, so both properties hold equal
            // values.
            SettingsId = TLConverter.GetBaseGUID(info.settingsId);

            Seats = info.seats;
            // Null tags pass null on to BLStrings rather than an empty array.
            Tags = new BLStrings(info.tags?.ToArray());

            IsTableSettingActive = info.tableSettingActive;

            switch (GameMetaType)
            {
                case GameMetaType.Poker:
                    // Poker stakes combine the low and high stake, ante and boot with the game
                    // type and server.
                    StakeAnte = new PokerStakesAnte(info.lowStake, info.highStake, info.ante, gameType, server, info.boot);
                    break;
                case GameMetaType.ChinesePoker:
                    // Chinese poker shows a point score instead of stakes, and the game caption
                    // gets the fantasy type's selector text appended after a space.
                    StakeAnte = new PokerStakesAnte(info.pointScore);
                    var typesSelector = TLConverter.GetTypesSelector("DYID_OFC_FANTASY_GAME_SUFFIX", server, info.fantasyType);
                    GameType = $"{GameType} {typesSelector.GetCurrentItemText}";
                    break;
                default:
                    // Any other meta type aborts building the row.
                    throw new ArgumentOutOfRangeException(nameof(GameMetaType));
            }
        }

        [CommonCategory]
        [DisplayText("Table ID")]
        [DefaultHidden]
        public BLBaseGUID TableId { get; }

        [CommonCategory]
        [DisplayText("Table setting ID")]
        [DefaultHidden]
        public BLBaseGUID TableSettingId { get; }

        [CommonCategory]
        [DisplayText("Game")]
        public string GameType { get; }

        [CommonCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public BLStrings Tags { get; }

        [CommonCategory]
        [DisplayText("Seats")]
        public int Seats { get; }

        /// <summary>
        /// Private setter because UpdateProperties rewrites it after construction.
        /// </summary>
        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate { get; private set; }

        [CommonCategory]
        [DisplayText("Hands")]
        [ShowLinkButton("Hands")]
        [Summary]
        public NumericLinkValue Hands { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        public string MoneyType { get; }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("BBJ")]
        [Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
        public string JackpotName { get; }

        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate { get; }

        [CommonCategory]
        [DisplayText("Attributes")]
        public PokerTableAttributes Attributes { get; }

        /// <summary>
        /// Shown as text and colour through PokerTableReportPropertiesDescriptor; UpdateProperties
        /// also rewrites it.
        /// </summary>
        [CommonCategory]
        [DisplayText("Status")]
        public bool IsOpened { get; private set; }

        [CommonCategory]
        [DisplayText("Stakes")]
        public PokerStakesAnte StakeAnte { get; }

        /// <summary>
        /// Read from Attributes, which is only assigned when the constructor gets past the
        /// unknown-state check.
        /// </summary>
        public bool BoostPoker => Attributes.Contains(PokerTableAttribute.Boost);
        public bool IsTableSettingActive { get; }
        public GameMetaType GameMetaType { get; }
        public bool PrivateTable => Attributes.Contains(PokerTableAttribute.Private);
        public BLBaseGUID WalletId { get; }
        public BLBaseGUID SettingsId { get; }

        /// <summary>
        /// Only the finish date and the open flag are refreshed, and every other column stays as
        /// built. An object that is not a TPokerTable is ignored, and a null finish date means
        /// opened.
        /// </summary>
        public override void UpdateProperties(TIdentifiableTransportObject baseObj)
        {
            if (baseObj is TPokerTable pokerTable)
            {
                FinishDate = TLConverter.GetDateTime(pokerTable.finishDate);
                IsOpened = pokerTable.finishDate == null;
            }
        }
    }
