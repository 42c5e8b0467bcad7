/*
 * Builds one row of a poker hands-history report from a TPlayerPokerHandHistory transport record.
 * Ids are resolved against session data and money, dates and ids are converted into display
 * values. The game is looked up by name first, because its caption, wallet, meta type and stakes
 * all depend on it. Player fields are filled only when the gamer resolves. GetCaption gives the
 * fixed report title.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics
{
    internal abstract class BasePokerStatisticsHandHistoryReport : BaseHistoryHandReport
    {
        public string GamerLogin { get; }
        public BLBaseGUID GamerId { get; }
        public bool HasCaptcha { get; }

        protected BasePokerStatisticsHandHistoryReport(TPlayerPokerHandHistory transport, IServer server) : base(transport, server)
        {
            // The record's gameName must exist in the session's poker games dictionary, since
            // everything below uses the game found here.
            var game = SessionData.GamesConfig.PokerGamesDictionary[transport.gameName];
            GameCaption = game.Caption;

            // The currency label and wallet id come from the wallet type tied to the game, not
            // from the record.
            var walletType = SessionData.GetWalletType(game.Wallet);
            Currency = walletType.ShortName;
            WalletId = walletType.Guid;

            var gamer = TLConverter.GetGamer(transport.gamer, server);
            // When the gamer cannot be resolved, the link, nickname, GamerLogin and GamerId are
            // left unset.
            if (gamer != null)
            {
                PlayerLoginLink = new GamerExplorerLink(gamer);
                PlayerNickname = UserHelper.GetNickName(gamer);
                GamerLogin = gamer.Login;
                // GamerId is a newly built BLBaseGUID made from the gamer's user id.
                GamerId = new BLBaseGUID((BLBaseGUID)gamer.UserId);
            }

            BoardCards = transport.boardCards;
            PocketCards = transport.pocketCards;

            // Combinations are optional, and CombinationCards stays unset when the record has
            // none.
            if (transport.combinations != null)
                CombinationCards = new CardsCombinationsList(transport.combinations);

            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            FinishDate = TLConverterBase.GetDateTime(transport.finishDate);

            Seats = transport.seats;
            HandNumber = transport.handNumber;
            Players = transport.players;
            TableId = TLConverterBase.GetBaseGUID(transport.tableId);
            TableName = transport.tableName;

            Bet = TLConverter.GetMoney(transport.bet);
            Net = TLConverter.GetMoney(transport.net);
            Pot = TLConverter.GetMoney(transport.pot);
            Win = TLConverter.GetMoney(transport.win);

            var captcha = TLConverter.GetCaptcha(transport.captcha);
            // This check must run after the gamer block, because it compares the captcha nickname
            // with PlayerNickname. HasCaptcha is true only when a captcha exists and its nickname
            // matches.
            HasCaptcha = captcha != null && captcha.Nickname == PlayerNickname;

            PlayerPosition = TLConverter.GetTypesSelector("DYID_PLAYER_POSITION", server, transport.playerPosition);
            // The raw table attribute values are mapped through the server's attribute constants,
            // then paired with the game's meta type.
            var tableAttributes = new PokerTableAttributeEnumConverter(Constants.PokerTableAttributes)
                .CreateEnumList(transport.tableAttributes);
            Attributes = new PokerTableAttributes(tableAttributes, game.GameMetaType);

            // The stakes object combines the low stake, high stake and ante with the game for
            // display.
            Stakes = new PokerStakesAnte(transport.lowStake, transport.highStake, transport.ante, game, server);
            InitialStack = TLConverter.GetMoney(transport.initialStack);
            AllInCashout = TLConverter.GetMoney(transport.allInCashout);
        }

        protected BasePokerStatisticsHandHistoryReport() { }

        public override string GetCaption()
        {
            return "Hands history";
        }
    }
}
