/*
 * Wraps one bot slot machine game session from the transport layer as a report row. The
 * constructor converts every transport value once and stores the results in readonly fields: money
 * goes through TLConverter, dates through GetDateTime, the bot and strategy become business
 * objects, and the game is resolved through the per-server casino games configuration. The public
 * properties expose those fields or values derived from them at read time. RoomName is the only
 * one that can be changed afterwards.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    [ClassVersion("1.8")]
    class BLBotSlotMachineSession : BLReportBase
    {
        protected BLBotSlotMachineSession()
        { }

        /// <summary>
        /// The game is looked up by the session's game name in this server's cached casino games
        /// dictionary, so that name has to be a key there. The raw name is also kept in gameName.
        /// </summary>
        protected BLBotSlotMachineSession( TBotSlotMachineSession session, IServer server ) : base( session, server )
        {
            gameSessionId = TLConverter.GetGUID( server, session.gameSessionId );
            bets = TLConverter.GetMoney( session.bets );
            bot = new BLBotPerson( session.bot, server );
            buyIn = TLConverter.GetMoney( session.buyIn );
            comment = session.comment.PrepareString( );
            finishDate = session.finishDate.GetDateTime( );
            gainLossAmount = TLConverter.GetMoney( session.gainLossAmount );
            gainLossPercent = TLConverter.GetDecimal( session.gainLossPercent );
            AvailabilityTypeName = TLConverter.GetTypesSelector(DictionariesEnum.DYID_SLOT_MACHINE_AVAILABILITY_TYPE, server,
                session.availabilityType);
            game = SessionDataCache.Instance[server].GamesConfig.CasinoGamesDictionary[session.gameName];
            gameName = session.gameName;
            machineName = session.machineName.PrepareString( );
            payOff = TLConverter.GetMoney( session.payOff );
            rounds = session.rounds;
            startDate = session.startDate.GetDateTime();
            strategy = new BLUniSimulatorStrategy( session.strategy, server );
            win = TLConverter.GetMoney( session.win );
            roomName = session.roomName;
            face = session.face;
        }

        [DisplayText("Bets")]
        [EditMaskString(EditMaskKeys.AbsoluteMoney)]
        public Money Bets { get { return bets; } }

        /// <summary>
        /// Read from the bot object on each access rather than copied in the constructor.
        /// </summary>
        [DisplayText("Nickname")]
        public string Nickname { get { return bot.NickName; } }

        [DisplayText("Buy-in")]
        [EditMaskString(EditMaskKeys.AbsoluteMoney)]
        public Money BuyIn { get { return buyIn; } }

        [DisplayText("Comment")]
        public string Comment { get { return comment; } }

        [DisplayText("End date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate { get { return finishDate; } }

        [DisplayText("Gain/Loss amount")]
        [EditMaskString(EditMaskKeys.AbsoluteMoney)]
        public Money GainLossAmount { get { return gainLossAmount; } }

        [DisplayText("Payout %")]
        [EditMaskString(EditMaskKeys.MoneyWithPlus)]
        public decimal GainLossPercent { get { return gainLossPercent; } }

        [CommonCategory]
        [DisplayText("Availability type")]
        [Feature(FeatureKeys.DANISH_SLOT)]
        public TypesSelector AvailabilityTypeName { get; }

        /// <summary>
        /// Shows the caption of the configured game; the raw key is exposed through GameName.
        /// </summary>
        [DisplayText("Game")]
        public string Game { get { return game.Caption; } }

        [DisplayText("Game machine")]
        public string MachineName { get { return machineName; } }

        [DisplayText("Payoff")]
        [EditMaskString(EditMaskKeys.AbsoluteMoney)]
        public Money PayOff { get { return payOff; } }

        /// <summary>
        /// The second LinkValue argument is the same rounds &gt; 0 test that ShowRoundsHistory
        /// uses: 0 rounds gives false and 12 rounds gives true.
        /// </summary>
        [DisplayText("Rounds")]
        [ShowLinkButton("Rounds")]
        public LinkValue RoundsLink { get { return new LinkValue(rounds, rounds > 0); } }

        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate { get { return startDate; } }

        [DisplayText("Win")]
        [EditMaskString(EditMaskKeys.AbsoluteMoney)]
        public Money Win { get { return win; } }

        /// <summary>
        /// Converts the strategy's name to text on each access.
        /// </summary>
        [DisplayText("Strategy name")]
        public string StrategyName { get { return strategy.StrategyName.ToString(); } }

        /// <summary>
        /// The only settable property; its backing field is the only field not marked readonly.
        /// </summary>
        [DisplayText("Room name")]
        [Feature(FeatureKeys.GAME_ROOMS)]
        public string RoomName
        {
            get { return roomName; }
            set { roomName = value; }
        }

        [DisplayText("Face")]
        [Feature(FeatureKeys.DANISH_SLOT)]
        public string Face { get { return face; } }

        public string GameName { get { return gameName; } }

        public BLGUID GameSessionId { get { return gameSessionId; } }

        public bool ShowRoundsHistory { get { return rounds > 0; } }

        /// <summary>
        /// A fixed caption that does not depend on the session data.
        /// </summary>
        public override string GetCaption()
        {
            return "Game Sessions";
        }

        /// <summary>
        /// Give derived classes the bot and strategy objects themselves, not just the name strings
        /// exposed publicly.
        /// </summary>
        protected BLBotPerson Bot { get { return bot; } }
        protected BLUniSimulatorStrategy SimulatorStrategy { get { return strategy; } }

        /// <summary>
        /// Lists property names as plain strings in order, so each entry must match a property name
        /// exactly.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new []{"StartDate", "FinishDate", "Face", "Game", "MachineName", "RoomName", "StrategyName", "Nickname", "RoundsLink", "BuyIn", "Bets", "Win", "PayOff", "GainLossAmount", "GainLossPercent", "Comment"};
        }

        /// <summary>
        /// Each of these except roomName is assigned once, in the transport constructor.
        /// </summary>
        private readonly BLGUID gameSessionId;
        private readonly Money bets;
        private readonly BLBotPerson bot;
        private readonly Money buyIn;
        private readonly string comment;
        private readonly DateTime finishDate;
        private readonly Money gainLossAmount;
        private readonly decimal gainLossPercent;
        private readonly BLBaseGame game;
        private readonly string machineName;
        private readonly Money payOff;
        private readonly int rounds;
        private readonly DateTime startDate;
        private readonly BLUniSimulatorStrategy strategy;
        private readonly Money win;
        private readonly string gameName;
        private string roomName;
        private readonly string face;
    }
}
