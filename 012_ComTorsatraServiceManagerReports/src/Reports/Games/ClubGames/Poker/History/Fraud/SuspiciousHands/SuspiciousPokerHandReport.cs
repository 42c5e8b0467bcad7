/*
 * Builds one row of the suspicious poker hands report from a TSuspiciousPokerHand transport
 * object. The constructor converts each transport field into a display value. It resolves the game
 * and wallet through SessionData and the attribute ids through server dictionaries. It builds
 * gamer info for the hero and the winner only when those parts are present. Properties tagged with
 * the nested category attributes become grid columns, grouped by each category's order number. The
 * untagged properties near the end carry ids, dates and names for other code. GetOrderProperties
 * fixes the column order within the groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.HandAttribute;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Attribute = System.Attribute;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
    [ClassVersion("1.3")]
    class SuspiciousPokerHandReport: BLReportBase
    {
        protected SuspiciousPokerHandReport(TSuspiciousPokerHand transport, IServer server) : base(transport, server)
        {
            // The ids are converted once and reused for both the enum list and the short names, so
            // PlayerHandAttributes and PlayerHandAttributeNames follow the order of
            // transport.playerHandAttributes.
            IReadOnlyList<BLBaseGUID> playerHandAttributeIds = transport.playerHandAttributes.Select(TLConverterBase.GetBaseGUID).ToList();
            PlayerHandAttributes = new PlayerHandAttributeTypeEnumConverter(Constants.PlayerHandAttributeTypeIds).CreateEnumList(playerHandAttributeIds);
            PlayerHandAttributeNames = GetPlayerHandAttributeNames(playerHandAttributeIds);

            // The wallet comes from the game's configuration, not from the transport. Both game
            // and wallet are then passed to GetGame for the caption and the wallet short name.
            BLBaseGame game = SessionData.GamesConfig.PokerGamesDictionary[transport.gameName];
            BLWalletType wallet = SessionData.GetWalletType(game.Wallet);
            WalletId = wallet.Guid;

            Game = GetGame(transport, game, wallet);
            Seats = transport.seats;
            Players = transport.players;
            Pot = TLConverter.GetMoney(transport.pot);
            Rake = TLConverter.GetMoney(transport.rake);

            // Hero and winner may each be null. Without a hero, HeroInfo, HeroNickname,
            // HeroNicknameLink, PocketCards and CardsCombinations keep their default null values.
            // Each SuspiciousPokerHandGamerInfo takes the other side's transport as its second
            // argument, and that argument may itself be null.
            TSuspiciousPokerHandGamerInfo heroTransport = transport.hero;
            TSuspiciousPokerHandGamerInfo winnerTransport = transport.winner;
            if (heroTransport != null)
            {
                HeroInfo = new SuspiciousPokerHandGamerInfo(heroTransport, winnerTransport, server);
                BLGamer hero = HeroInfo.Gamer;
                HeroNickname = hero.Nickname;
                // The link carries HeroInfo.NewPlayer so that the descriptor's FormatHeroNickname
                // can append the New tag.
                HeroNicknameLink = new NewSuspiciousGamerExplorerLink(hero, HeroNickname, HeroInfo.NewPlayer);

                PocketCards = HeroInfo.PocketCards;
                CardsCombinations = HeroInfo.CardsCombinations;
            }

            // These hero money and percent values are read from the transport whether or not a
            // hero transport is present.
            Bets = TLConverter.GetMoney(transport.bets);
            Stack = TLConverter.GetMoney(transport.stack);
            Loss = TLConverter.GetMoney(transport.loss);
            StackLostPercent = TLConverter.GetDecimal(transport.stackLostPercent);
            Equity = TLConverter.GetDecimal(transport.equity);
            NeedToCall = TLConverter.GetMoney(transport.needToCall);
            NeedToCallPercent = TLConverter.GetDecimal(transport.needToCallPercent);
            LossToWinner = TLConverter.GetMoney(transport.lossToWinner);
            if (winnerTransport != null)
            {
                WinnerInfo = new SuspiciousPokerHandGamerInfo(winnerTransport, heroTransport, server);
                // The winner's display name comes from GetWinnerNickname using winnersCount rather
                // than from WinnerInfo.Gamer directly, while the link itself still targets
                // WinnerInfo.Gamer.
                string winnerNickname = WinnerInfo.GetWinnerNickname(transport.winnersCount);
                WinnerNicknameLink = new GamerExplorerLink(WinnerInfo.Gamer, winnerNickname);

                WinnerPocketCards = WinnerInfo.PocketCards;
            }

            HandNumber = transport.handNumber;
            TableName = transport.tableName;
            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            FinishDate = TLConverterBase.GetDateTime(transport.finishDate);
            BoardCards = transport.boardCards;
            TableId = TLConverterBase.GetBaseGUID(transport.tableId);
            TableSettingId = TLConverterBase.GetBaseGUID(transport.tableSettingsId);
            GameSessionId = TLConverterBase.GetBaseGUID(transport.gameSessionId);
            HandId = TLConverterBase.GetBaseGUID(transport.handId);
            IsTableSettingActive = transport.tableSettingActive;
        }

        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        protected SuspiciousPokerHandReport() { }

        /// <summary>
        /// Maps table attribute ids to short names through the
        /// DYID_POKER_TABLE_ATTRIBUTES_SHORT_NAMES dictionary. A null array yields an empty list,
        /// so GameInfo gets an empty list here rather than null. An id missing from the dictionary
        /// makes the indexer throw instead of being skipped.
        /// </summary>
        private IReadOnlyList<string> GetTableAttributes(TGuid[] tTableAttributes)
        {
            List<BLBaseGUID> tableAttributeIds = tTableAttributes?.Select(TLConverterBase.GetBaseGUID).ToList();
            if (tableAttributeIds == null)
            {
                tableAttributeIds = new List<BLBaseGUID>();
            }

            IReadOnlyDictionary<BLBaseGUID, string> tableAttributesShortNames = ServerDictionaries.GetDictionary("DYID_POKER_TABLE_ATTRIBUTES_SHORT_NAMES");
            return tableAttributeIds.Select(attribute => tableAttributesShortNames[attribute]).ToList();
        }

        /// <summary>
        /// Combines the game caption, the wallet short name, one stake range built from lowStake
        /// and highStake, and the table attribute names into the value of the Game column.
        /// </summary>
        private GameInfo GetGame(TSuspiciousPokerHand transport, BLBaseGame game, BLWalletType wallet)
        {
            BLDecimalRange stakes = TLConverter.GetDecimalRange(transport.lowStake, transport.highStake);
            IReadOnlyList<string> tableAttributes = GetTableAttributes(transport.tableAttributes);
            return new GameInfo(game.Caption, wallet.ShortName, stakes, tableAttributes);
        }

        /// <summary>
        /// Uses the same lookup pattern as GetTableAttributes against
        /// DYID_PLAYER_HAND_ATTRIBUTES_SHORT_NAME, but with no null guard on the input. The result
        /// keeps the input order.
        /// </summary>
        private IReadOnlyList<string> GetPlayerHandAttributeNames(IReadOnlyList<BLBaseGUID> playerHandAttributeIds)
        {
            IReadOnlyDictionary<BLBaseGUID, string> handAttributesDictionary = ServerDictionaries.GetDictionary("DYID_PLAYER_HAND_ATTRIBUTES_SHORT_NAME");
            return playerHandAttributeIds.Select(attribute => handAttributesDictionary[attribute]).ToList();
        }

        /// <summary>
        /// Each category attribute passes a caption and an order number, from 1 for General to 7
        /// for Winner, and that number places its column group.
        /// </summary>
        class GeneralCategoryAttribute : OrderedCategoryAttribute
        {
            public GeneralCategoryAttribute() : base("General", 1) { }
        }

        class TableCategoryAttribute: OrderedCategoryAttribute
        {
            public TableCategoryAttribute(): base("Table", 2) { }
        }

        class HandCategoryAttribute: OrderedCategoryAttribute
        {
            public HandCategoryAttribute(): base("Hand", 3) { }
        }

        class HeroCategoryAttribute: OrderedCategoryAttribute
        {
            public HeroCategoryAttribute(): base("Hero", 4) { }
        }

        class HeroHandCategoryAttribute: OrderedCategoryAttribute
        {
            public HeroHandCategoryAttribute(): base("Hero hand", 5) { }
        }

        class HeroActionsCategoryAttribute: OrderedCategoryAttribute
        {
            public HeroActionsCategoryAttribute(): base("Hero actions", 6) { }
        }

        class WinnerCategoryAttribute: OrderedCategoryAttribute
        {
            public WinnerCategoryAttribute(): base("Winner", 7) { }
        }


        /// <summary>
        /// Hides the base ServerName with a new property so that the General category and the
        /// caption can be attached.
        /// </summary>
        [GeneralCategory]
        [DisplayText("Server")]
        public new string ServerName => base.ServerName;

        [GeneralCategory]
        [DisplayText("Suspicions")]
        public IReadOnlyList<string> PlayerHandAttributeNames { get; set; }


        [TableCategory]
        [DisplayText("Game")]
        [MemoString]
        public GameInfo Game { get; set; }

        [TableCategory]
        [DisplayText("Seats")]
        public int Seats { get; }


        [HandCategory]
        [DisplayText("Players")]
        public int Players { get; }

        [HandCategory]
        [DisplayText("Pot")]
        public Money Pot { get; }

        [HandCategory]
        [DisplayText("Rake")]
        public Money Rake { get; }


        [HeroCategory]
        [DisplayText("Nickname")]
        [ShowLinkButton]
        public NewSuspiciousGamerExplorerLink HeroNicknameLink { get; }


        [HeroHandCategory]
        [DisplayText("Stack")]
        public Money Stack { get; }

        [HeroHandCategory]
        [DisplayText("Loss")]
        public Money Loss { get; }

        [HeroHandCategory]
        [DisplayText("Stack lost, %")]
        [EditMaskString(EditMaskKeys.Percent)]
        public decimal StackLostPercent { get; }

        [HeroHandCategory]
        [DisplayText("Equity, %")]
        [EditMaskString(EditMaskKeys.Percent)]
        public decimal Equity { get; }

        [HeroHandCategory]
        [DisplayText("Pocket")]
        public string PocketCards { get; }

        [HeroHandCategory]
        [DisplayText("Combination")]
        public CardsCombinationsList CardsCombinations { get; }


        [HeroActionsCategory]
        [DisplayText("Bets")]
        public Money Bets { get; }

        [HeroActionsCategory]
        [DisplayText("Need to call")]
        public Money NeedToCall { get; }

        [HeroActionsCategory]
        [DisplayText("Need to call, %")]
        [EditMaskString(EditMaskKeys.Percent)]
        public decimal NeedToCallPercent { get; }

        [HeroActionsCategory]
        [DisplayText("Loss to winner")]
        public Money LossToWinner { get; }


        [WinnerCategory]
        [DisplayText("Nickname")]
        [ShowLinkButton]
        public GamerExplorerLink WinnerNicknameLink { get; }

        [WinnerCategory]
        [DisplayText("Pocket")]
        public string WinnerPocketCards { get; }


        /// <summary>
        /// From here on, properties carry no category or caption attributes and are not listed in
        /// GetOrderProperties. They hold raw ids, names and dates of the hand, such as
        /// GameSessionId, which ViewSuspiciousPokerHandHistoryAction uses to open the hand history.
        /// </summary>
        public IReadOnlyList<PlayerHandAttributeType> PlayerHandAttributes { get; }

        public SuspiciousPokerHandGamerInfo HeroInfo { get; }

        public SuspiciousPokerHandGamerInfo WinnerInfo { get; }

        public string TableName { get; }

        public long HandNumber { get; }

        public DateTime StartDate { get; }

        public DateTime FinishDate { get; }

        public string BoardCards { get; }

        public string HeroNickname { get; }

        public BLBaseGUID WalletId { get; }

        public BLBaseGUID TableId { get; }

        public BLBaseGUID TableSettingId { get; }

        public BLBaseGUID GameSessionId { get; }

        public BLBaseGUID HandId { get; }

        public bool IsTableSettingActive { get; }

        #region Reports

        /// <summary>
        /// Names the HeroNicknameLink property as a plain string, so the compiler will not catch a
        /// rename of that property.
        /// </summary>
        public override string DefaultExplorer => "HeroNicknameLink";

        public override string GetCaption() => "Suspicious hands";

        /// <summary>
        /// nameof keeps these names in step with renames. The sequence follows the category order
        /// from General to Winner, and ServerName is not listed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(PlayerHandAttributeNames),
                nameof(Game),
                nameof(Seats),

                nameof(Players),
                nameof(Pot),
                nameof(Rake),

                nameof(HeroNicknameLink),

                nameof(Stack),
                nameof(Loss),
                nameof(StackLostPercent),
                nameof(Equity),
                nameof(PocketCards),
                nameof(CardsCombinations),

                nameof(Bets),
                nameof(NeedToCall),
                nameof(NeedToCallPercent),
                nameof(LossToWinner),

                nameof(WinnerNicknameLink),
                nameof(WinnerPocketCards),
            };
        }

        #endregion
    }
}
