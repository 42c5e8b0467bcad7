/*
 * Holds one poker hand played by a bot, built from a TBotHand transport. The constructor wraps the
 * same transport in a PokerHand for HistoryHand and builds a BLUniSimulatorStrategy from its
 * strategy part. It then copies the bot's bet, rake and win, the pot, the dates, the hand number,
 * the player count, and the table and algorithm names. Strategy and StrategyType are worked out
 * from the stored strategy on every read. GetCaption and GetOrderProperties give the row's title
 * and column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    [ClassVersion("1.2")]
    class BLBotPokerHand : BLReportBase
    {
        /// <summary>
        /// Set only by the transport constructor; an instance made with the parameterless
        /// constructor has null here, and reading Strategy or StrategyType on it fails.
        /// </summary>
        private readonly BLUniSimulatorStrategy strategy;

        protected BLBotPokerHand(TBotHand transport, IServer server)
            : base(transport, server)
        {
            // Built from the very same transport as this row, so HistoryHand and the flat
            // properties describe one hand.
            HistoryHand = new PokerHand(transport, server);

            strategy = new BLUniSimulatorStrategy(transport.strategy, server);

            BotBet = TLConverter.GetMoney(transport.botBet, false);
            BotRake = TLConverter.GetMoney(transport.botRake, false);
            BotWin = TLConverter.GetMoney(transport.botWin, false);
            EndDate = TLConverterBase.GetDateTime(transport.finishDate);
            HandNumber = transport.handNumber;
            NumberOfPlayers = transport.numberOfPlayers;
            Pot = TLConverter.GetMoney(transport.pot, false);
            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            TableName = transport.tableName;
            AlgorithmName = transport.algorithmName;
            IsTableSettingActive = transport.tableSettingActive;
        }

        protected BLBotPokerHand()
        {
        }


        /// <summary>
        /// A new StrategyExplorerLink is created on every read; nothing is cached.
        /// </summary>
        [CommonCategory]
        [DisplayText("Strategy")]
        [ShowLinkButton]
        public StrategyExplorerLink Strategy => new StrategyExplorerLink(strategy);

        [CommonCategory]
        [DisplayText("Strategy type")]
        public TypesSelector StrategyType => strategy.StrategyType;

        [CommonCategory]
        [DisplayText("Bet")]
        [EditMaskString(EditMaskKeys.Double)]
        public Money BotBet { get; }

        [CommonCategory]
        [DisplayText("Rake")]
        [EditMaskString(EditMaskKeys.Double)]
        public Money BotRake { get; }

        [CommonCategory]
        [DisplayText("Win")]
        [EditMaskString(EditMaskKeys.Double)]
        public Money BotWin { get; }

        [CommonCategory]
        [DisplayText("Number of players")]
        public int NumberOfPlayers { get; }

        [CommonCategory]
        [DisplayText("Algorithm name")]
        public string AlgorithmName { get; }

        /// <summary>
        /// "G" is the general date/time pattern: short date plus long time in the current culture.
        /// </summary>
        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime EndDate { get; }

        /// <summary>
        /// The custom "#" format prints every digit without group separators but prints nothing for
        /// zero: 123456 shows as "123456", 0 shows blank.
        /// </summary>
        [CommonCategory]
        [DisplayText("Hand number")]
        [DisplayFormatString("#########")]
        public long HandNumber { get; }

        [CommonCategory]
        [DisplayText("Pot")]
        [EditMaskString(EditMaskKeys.Double)]
        public Money Pot { get; }

        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate { get; }

        [CommonCategory]
        [DisplayText("Table name")]
        public string TableName { get; }
        /// <summary>
        /// IsTableSettingActive and HistoryHand have no display attributes and are not in
        /// GetOrderProperties.
        /// </summary>
        public bool IsTableSettingActive { get; }
        public HistoryHand HistoryHand { get; }

        /// <summary>
        /// For example, HandNumber 1234 gives "Hand # 1234"; the "#########" display format is not
        /// applied, so 0 gives "Hand # 0".
        /// </summary>
        public override string GetCaption()
        {
            return $"Hand # {HandNumber}";
        }

        /// <summary>
        /// Strategy and StrategyType are listed first, even though they are computed rather than
        /// stored.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Strategy",
                "StrategyType",
                "AlgorithmName",
                "TableName",
                "HandNumber",
                "NumberOfPlayers",
                "BotBet",
                "BotWin",
                "BotRake",
                "Pot",
                "StartDate",
                "EndDate"
            };
        }
    }
}
