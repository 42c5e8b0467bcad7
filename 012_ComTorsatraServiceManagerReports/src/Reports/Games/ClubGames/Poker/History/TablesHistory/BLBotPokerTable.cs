/*
 * Extends the strategy poker table row with the bot that played the session. The transport
 * constructor builds a BLBotPerson from the transport's bot and the server, and the added columns
 * show its nickname and the inherited strategy as a link. GetOrderProperties lists the columns by
 * property name in display order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory
{
    [ClassVersion("1.5")]
    internal class BLBotPokerTable : BLStrategyPokerTable
    {
        /// <summary>
        /// Set only by the transport constructor; the parameterless constructor leaves it null.
        /// </summary>
        private readonly BLBotPerson bot;

        public BLBotPokerTable(TBotPokerSession transport, IServer server) : base(transport, server)
        {
            bot = new BLBotPerson(transport.bot, server);
        }

        protected BLBotPokerTable()
        {
        }

        [CommonCategory]
        [DisplayText("Bot nickname")]
        public string BotNickname => bot.NickName;

        [CommonCategory]
        [DisplayText("Strategy name")]
        [ShowLinkButton]
        public StrategyExplorerLink StrategyNameLink => Strategy;

        /// <summary>
        /// Hides the inherited Win with new so it gets its own Wins display text, and returns the
        /// same value.
        /// </summary>
        [DisplayText("Wins")]
        public new Money Win => base.Win;

        public override string[] GetOrderProperties()
        {
            // Each string must match a property name exactly, because the order is given by name.
            return new[]
            {
                "BotNickname",
                "StrategyNameLink",
                "MoneyType",
                "GameType",
                "TableName",
                "Hands",
                "BuyIn",
                "Bets",
                "Win",
                "StartDate",
                "FinishDate"
            };
        }
    }
}
