/*
 * Holds the remote game session report: one read-only row per session, its list filter, and
 * player-scoped variants of both. BLRemoteGameSession copies every value from a TRemoteGameSession
 * transport in its constructor. It then resolves the session currency through the session's
 * remote-game configuration. BLRemoteGameSessionFilter turns the user's choices into a
 * TRemoteGameSessionFilter. It narrows the chosen games by the chosen wallets and copies the three
 * upload lists into fresh transport objects. The ForPlayer subclasses reuse all of this. The row
 * flips the sign of gain/loss, and the filter drops the player-identifying fields from its visible
 * order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    [ClassVersion("1.16")]
    internal class BLRemoteGameSession : BLReportBase
    {
        /// <summary>
        /// Set only by the transport constructor. The parameterless constructor leaves it null, and
        /// PlayerLogin, PlayerNickname, PlayerShortId and PlayerFullName all read through it.
        /// </summary>
        private readonly BLPlayer player;
        protected BLRemoteGameSession() { }

        /// <summary>
        /// Converts each transport field into its business type: amounts become Money, dates become
        /// DateTime, GUIDs become BLBaseGUID, and the status becomes a dictionary-backed selector.
        /// </summary>
        protected BLRemoteGameSession(TRemoteGameSession transport, IServer server) : base(transport, server)
        {
            BuyIn             = TLConverter.GetMoney(transport.buyIn, false);
            BonusBuyIn        = TLConverter.GetMoney(transport.bonusBuyIn, false);
            GameBonusBuyIn    = TLConverter.GetMoney(transport.gameBonusBuyIn, false);
            Bet               = TLConverter.GetMoney(transport.bet, false);
            Win               = TLConverter.GetMoney(transport.win, false);
            BonusBet          = TLConverter.GetMoney(transport.bonusBet, false);
            GameBonusBet      = TLConverter.GetMoney(transport.gameBonusBet, false);
            Payout            = TLConverter.GetMoney(transport.payout, false);
            HouseRevenue      = TLConverter.GetMoney(transport.houseRevenue, false);
            Comment           = transport.comment;
            FinishDate        = TLConverterBase.GetDateTime(transport.finishDate);
            GameName          = transport.gameName;
            player            = TLConverter.GetPlayer(transport.player, server);                        
            RemoteSystemName  = transport.remoteSystemName;
            StartDate         = TLConverterBase.GetDateTime(transport.startDate);
            // The status is resolved against the "DYID_REMOTE_GAME_SESSION_STATUS" dictionary. The
            // filter's Statuses selector uses the same dictionary, so row and filter values come
            // from the same set.
            Status            = TLConverter.GetTypesSelector("DYID_REMOTE_GAME_SESSION_STATUS", server, transport.status);
            CompPoints        = TLConverter.GetMoney(transport.compPoints, false);
            ClosingBalance    = TLConverter.GetMoney(transport.closingBalance, false);
            InitialBalance    = TLConverter.GetMoney(transport.initialBalance, false);
            GameGuid          = TLConverterBase.GetBaseGUID(transport.gameGuid);
            RemoteSystemGuid  = TLConverterBase.GetBaseGUID(transport.remoteSystemGuid);

            // The currency is not sent with the session. It is looked up from the per-server
            // session cache: the game is found by GameGuid, and the code of that game's wallet is
            // read. GameGuid is therefore assigned above, before this lookup.
            var ses           = SessionDataCache.Instance[server];
            var game = ses.GamesConfig.RemoteGamesDictionary[GameGuid];
            CurrencyCode = ses.GetWalletCurrencyCode(game.Wallet);
            HistoryUrl = transport.historyUrl;
            Details = transport.details;
        }

        [CommonCategory]
        [DisplayText("Buy-in"), EditMaskString(EditMaskKeys.REAL_4)]
        [FeatureNot(FeatureKeys.SEAMLESS_WALLET)]
        public Money BuyIn { get; }

        [CommonCategory]
        [DisplayText("Comment")]
        [MemoString]
        public string Comment { get; }

        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate { get; }

        /// <summary>
        /// Computed on every read through the virtual GetGainLoss. With Bet 100 and Win 30 this row
        /// shows 70, while BLRemoteGameSessionForPlayer shows -70.
        /// </summary>
        [CommonCategory]
        [DisplayText("Gain/Loss amount")]
        [EditMaskString(EditMaskKeys.REAL_4)]
        public Money GainLoss => GetGainLoss();

        [CommonCategory]
        [DisplayText("Game")]
        public string GameName { get; }

        [CommonCategory]
        [DisplayText("House revenue")]
        [EditMaskString(EditMaskKeys.REAL_4)]
        public Money HouseRevenue { get; }

        [CommonCategory]
        [DisplayText("Payout")]
        [EditMaskString(EditMaskKeys.REAL_4)]
        [FeatureNot(FeatureKeys.SEAMLESS_WALLET)]
        public Money Payout { get; }

        /// <summary>
        /// Creates a new link object on each read, wrapping the player resolved in the constructor.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLogin => new PlayerExplorerLink(player);

        [CommonCategory]
        [DisplayText("Nickname")]
        public string PlayerNickname => player.NickName;

        [CommonCategory]
        [DisplayText("Remote system")]
        public string RemoteSystemName { get; }

        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate { get; }

        [DisplayText("Status")]
        [CommonCategory]
        public TypesSelector Status { get; }

        [CommonCategory]
        [DisplayText("Bet")]
        [EditMaskString(EditMaskKeys.REAL_4)]
        public Money Bet { get; }

        [CommonCategory]
        [DisplayText("Win")]
        [EditMaskString(EditMaskKeys.REAL_4)]
        public Money Win { get; }

        [CommonCategory]
        [DisplayText("BM buy-in")]
        [EditMaskString(EditMaskKeys.REAL_4)]
        [FeaturesExpression(FeatureExpression.NotFirstAndSomeOrSeparated,
                            FeatureKeys.SEAMLESS_WALLET,
                            FeatureKeys.BONUS_MONEY)]
        public Money BonusBuyIn { get; }

        [CommonCategory]
        [DisplayText("BM bet")]
        [EditMaskString(EditMaskKeys.REAL_4)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money BonusBet { get; }

        [CommonCategory]
        [DisplayText("Comp points")]
        [Feature(FeatureKeys.COMP_POINTS)]
        public Money CompPoints { get; }

        [CommonCategory]
        [DisplayText("Closing balance")]
        [EditMaskString(EditMaskKeys.REAL_4)]
        public Money ClosingBalance { get; }

        [CommonCategory]
        [DisplayText("Initial balance")]
        [EditMaskString(EditMaskKeys.REAL_4)]
        public Money InitialBalance { get; }

        /// <summary>
        /// Exposes the inherited Guid of the row under a display name, so the session identifier
        /// can be ordered among the other columns.
        /// </summary>
        [CommonCategory]
        [DisplayText("Session ID")]
        public BLBaseGUID SessionId => Guid;

        [CommonCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public string CurrencyCode { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId PlayerShortId => player.ShortId;

        [CommonCategory]
        [DisplayText("GB bet")]
        [EditMaskString(EditMaskKeys.REAL_4)]
        [Feature(FeatureKeys.GAME_BONUS)]
        public Money GameBonusBet { get; }

        [CommonCategory]
        [DisplayText("GB buy-in")]
        [EditMaskString(EditMaskKeys.REAL_4)]
        [FeaturesExpression(FeatureExpression.NotFirstAndSomeOrSeparated,
                            FeatureKeys.SEAMLESS_WALLET,
                            FeatureKeys.GAME_BONUS)]
        public Money GameBonusBuyIn { get; }

        /// <summary>
        /// GameGuid, PlayerFullName, RemoteSystemGuid and HistoryUrl carry no display attributes.
        /// BLRemoteGameSessionEditable reads the first three when it copies a row.
        /// </summary>
        public BLBaseGUID GameGuid { get; }

        public string PlayerFullName => player.FullName;
        public BLBaseGUID RemoteSystemGuid { get; }
        public string HistoryUrl { get; }

        [CommonCategory]
        [DisplayText("Details")]
        public string Details { get; }

        /// <summary>
        /// Gain/loss from the house's side: stake minus payout to the player. Subclasses override
        /// this to change the sign.
        /// </summary>
        protected virtual Money GetGainLoss()
        {
            return Bet - Win;
        }

        /// <summary>
        /// Names the column used as the row's default explorer entry point.
        /// </summary>
        public override string DefaultExplorer => nameof(PlayerNickname);

        public override string GetCaption()
        {
            return "Remote Game Sessions";
        }

        /// <summary>
        /// Lists the display order of every attributed column. A new display property needs its
        /// name added here to get a defined position.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new [] { nameof(RemoteSystemName), nameof(GameName), nameof(CurrencyCode), nameof(SessionId), nameof(StartDate), nameof(FinishDate), 
                             nameof(PlayerShortId), nameof(PlayerLogin), nameof(PlayerNickname), nameof(InitialBalance), nameof(BuyIn), nameof(BonusBuyIn),
                             nameof(GameBonusBuyIn), nameof(Bet), nameof(BonusBet), nameof(GameBonusBet), nameof(Win), nameof(GainLoss), nameof(Payout), 
                             nameof(ClosingBalance), nameof(HouseRevenue), nameof(Status), nameof(Comment), nameof(CompPoints), nameof(Details) };
        }
    }

    /// <summary>
    /// Collects the list criteria for remote game sessions. GetTransport turns them into one
    /// TRemoteGameSessionFilter. Through IGUIDListFilter it can also be restricted to a set of
    /// players via Ids.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.9")]
    class BLRemoteGameSessionFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// Only the server constructor gives this a value, a default range. StartDate carries
        /// FromValueRequired, so the range needs a start.
        /// </summary>
        private BLDateTimeRange startDate;
        private RemoteGamesFilter games;
        [GeneralCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets;
        /// <summary>
        /// Marked NonSerialized, so a restriction to specific players is not stored with the
        /// filter's serialized state. The same holds for sessionId below.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerGuids;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerNickname)]
        private UploadFilterData<string> playerNickname;
        [DictionarySelector("DYID_REMOTE_GAME_SESSION_STATUS", true)]
        private ListSelector statuses;
        [NonSerialized]
        private BLBaseGUID sessionId;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;

        /// <summary>
        /// Only this constructor sets a default start range. The deserialization and parameterless
        /// constructors leave startDate as restored or null.
        /// </summary>
        protected BLRemoteGameSessionFilter(IServer server) : base(server)
        {
            startDate = BLDateTimeRange.CreateDefaultRange();
        }

        protected BLRemoteGameSessionFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLRemoteGameSessionFilter()
        {
        }

        /// <summary>
        /// Game ids are not sent as chosen. They are computed from the game filter restricted to
        /// the selected wallets, so both games and wallets must be non-null here.
        /// </summary>
        public override object GetTransport()
        {
            var tFilter = new TRemoteGameSessionFilter
            {
                startDate = TLConverter.PrepareDateRange(startDate),
                gameGuids = TLConverter.PrepareGuidArray(games.GetGameIds(wallets.GetSelectedIds())),
                statuses = TLConverter.PrepareGUIDArray(statuses),
                playerGuids = TLConverter.PrepareGUIDArray(playerGuids),
                sessionIds = TLConverter.PrepareGUIDArray(sessionId),
                playerShortId = new TPlayerShortId(),
                playerLogin = new TPlayerLogin(),
                playerNickname = new TPlayerNickname()
            };

            SetUploadFilterData(PlayerShortId, tFilter.playerShortId);
            SetUploadFilterData(PlayerLogin, tFilter.playerLogin);
            SetUploadFilterData(PlayerNickname, tFilter.playerNickname);

            // InitFilter runs last, after all report-specific fields are set, so the base class
            // can add its shared fields to the same object.
            InitFilter(tFilter);

            return tFilter;
        }

        [FilterCategory]
        [DisplayText("Start date")]
        [FromValueRequired]
        public BLDateTimeRange StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.UploadString)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.UploadString)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> PlayerNickname
        {
            get { return playerNickname; }
            set { playerNickname = value; }
        }

        [FilterCategory]
        [DisplayText("Session ID")]
        [EditMaskString(EditMaskKeys.GUID_or_session_or_transaction_ID)]
        public string SessionId
        {
            // The session id is edited as text. The getter renders the stored GUID with
            // BLHelper.GuidToShortString, and the setter parses text back with
            // BLHelper.StringToGuid.
            get { return BLHelper.GuidToShortString(sessionId); }
            set { sessionId = BLHelper.StringToGuid(value); }
        }

        [FilterCategory]
        [DisplayText("Session status")]
        public ListSelector Statuses
        {
            get { return statuses; }
            set { statuses = value; }
        }

        [FilterCategory]
        [DisplayText("Game")]
        public RemoteGamesFilter Games
        {
            get { return games; }
            set { games = value; }
        }

        /// <summary>
        /// Implements IGUIDListFilter. Whatever list is assigned here becomes playerGuids in the
        /// transport.
        /// </summary>
        public BLGUIDList Ids
        {
            set { playerGuids = value; }
            get { return playerGuids; }
        }

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.ShortID)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId
        {
            get { return playerShortId; }
            set { playerShortId = value; }
        }

        /// <summary>
        /// Sets the session criterion directly from a GUID, without the string conversion that the
        /// SessionId setter applies.
        /// </summary>
        public void SetSessionId(BLBaseGUID sessionId)
        {
            this.sessionId = sessionId;
        }

        /// <summary>
        /// Gives the order of the visible filter fields by property name. These are plain strings,
        /// so renaming a property needs the matching string updated.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "StartDate", "Wallets", "Games", "PlayerShortId", "PlayerLogin", "PlayerNickname", "SessionId", "Statuses" };
        }
    }

    /// <summary>
    /// Row variant for a single player's view. All data handling is inherited; only the sign of
    /// gain/loss differs.
    /// </summary>
    [ClassVersion("1.1")]
    class BLRemoteGameSessionForPlayer : BLRemoteGameSession
    {
        protected BLRemoteGameSessionForPlayer()
        {
        }

        protected BLRemoteGameSessionForPlayer(TRemoteGameSession transport, IServer server)
            : base(transport, server)
        {
        }

        /// <summary>
        /// Reports the result from the player's side. With Bet 100 and Win 130 this gives 30, where
        /// the base class gives -30.
        /// </summary>
        protected override Money GetGainLoss()
        {
            return Win - Bet;
        }
    }

    /// <summary>
    /// Filter variant for a single player's view. It keeps all criteria and transport logic and
    /// changes only which fields are listed in order.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.5")]
    class BLRemoteGameSessionForPlayerFilter : BLRemoteGameSessionFilter
    {
        protected BLRemoteGameSessionForPlayerFilter(IServer server) : base(server)
        {
        }

        protected BLRemoteGameSessionForPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLRemoteGameSessionForPlayerFilter()
        {
        }

        /// <summary>
        /// Leaves out PlayerShortId, PlayerLogin and PlayerNickname. GetTransport still reads their
        /// values when it builds the request.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "StartDate", "Wallets", "Games", "SessionId", "Statuses" };
        }
    }
}
