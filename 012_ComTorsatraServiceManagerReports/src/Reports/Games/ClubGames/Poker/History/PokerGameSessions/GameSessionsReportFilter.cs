/*
 * Holds the criteria shared by the poker game session history report filters and turns them into a
 * TPokerGameSessionsFilter transport object. Each criterion is a property carrying UI attributes:
 * category, label, edit mask, feature key and selector. Derived filters add game and attribute
 * selection, then call InitFilter from their GetTransport. Session and table-settings ids can also
 * be set directly in code with SetSessionId and SetTableSettingsId, without going through text
 * parsing. InitFilter copies the criteria through TLConverter helpers, groups the fraud-related
 * ones into a TFraudFilter, and passes the filled object to the base class.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
    internal abstract class GameSessionsReportFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Stored as a GUID and shown through GameSessionId as a short string. It carries
        /// NonSerialized, as does gameTableSettingsId; loginDeviceIds does not.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID gameSessionId;

        /// <summary>
        /// Has no property of its own: it is written only by SetTableSettingsId and read only by
        /// InitFilter, which turns it into gameTableSettingsIds.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID gameTableSettingsId;

        /// <summary>
        /// Single GUID behind the LoginDeviceIds text property, passed through PrepareGUIDArray
        /// into the transport's loginDeviceIds.
        /// </summary>
        private BLBaseGUID loginDeviceIds;

        /// <summary>
        /// Only this constructor seeds StartDate, which is marked FromValueRequired, with the
        /// default range. The parameterless and deserialization constructors leave StartDate
        /// untouched.
        /// </summary>
        protected GameSessionsReportFilter(IServer server) : base(server)
        {
            StartDate = GetDefaultRange();
        }

        protected GameSessionsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected GameSessionsReportFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Session ID")]
        [EditMaskString(EditMaskKeys.GAME_SESSION_ID_KEY)]
        public string GameSessionId
        {
            get
            {
                // Converts the stored GUID back to short text, so the value shown is the same one
                // InitFilter sends.
                return BLHelper.GuidToShortString(gameSessionId);
            }
            set
            {
                // Whatever BLHelper returns for empty or malformed text is what InitFilter later
                // sends as the session id.
                gameSessionId = BLHelper.StringToGuid(value);
            }
        }

        /// <summary>
        /// The field: target places QueryFilterSelector on the compiler-generated backing field,
        /// not on the property. The Player filters use the History* selector keys and are sent as
        /// History* transport types, while the Opponent filters use the plain Gamer* ones.
        /// </summary>
        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.NICK_NAME_KEY)]
        [UploadFilterDataText("nicknames")]
        [field: QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)]
        public UploadFilterData<string> PlayerNickname { get; set; }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.NICK_NAME_KEY)]
        [UploadFilterDataText("logins")]
        [field: QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
        public UploadFilterData<string> PlayerLogin { get; set; }

        /// <summary>
        /// Shown only when the SHORT_ID feature is on. Values are nullable ints and are sent in a
        /// THistoryGamerShortId.
        /// </summary>
        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.SHORT_ID_KEY)]
        [UploadFilterDataText("short IDs")]
        [field: QueryFilterSelector(QueryFilterTypeKey.HistoryGamerShortId)]
        public UploadFilterData<int?> PlayerShortId { get; set; }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Face { get; set; }

        /// <summary>
        /// Reuses the Player label, but its selector key is GamerLogin and it is sent as
        /// TGamerLogin in opponentLogin.
        /// </summary>
        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.NICK_NAME_KEY)]
        [UploadFilterDataText("logins")]
        [field: QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
        public UploadFilterData<string> OpponentLogin { get; set; }

        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.NICK_NAME_KEY)]
        [UploadFilterDataText("nicknames")]
        [field: QueryFilterSelector(QueryFilterTypeKey.GamerNickname)]
        public UploadFilterData<string> OpponentNickname { get; set; }

        /// <summary>
        /// Required on its from side. The server constructor fills it with
        /// BLDateTimeRange.CreateDefaultRange().
        /// </summary>
        [FilterCategory]
        [DisplayText("Start date")]
        [FromValueRequired]
        public BLDateTimeRange StartDate { get; set; }

        [FilterCategory]
        [DisplayText("Finish date")]
        public BLDateTimeRange FinishDate { get; set; }

        [FilterCategory]
        [DisplayText("Name")]
        [EditMaskString(EditMaskKeys.NICK_NAME_KEY)]
        public string TableNameMask { get; set; }

        [FilterCategory]
        [DisplayText("Rake")]
        [EditMaskString(EditMaskKeys.CURRENCY_KEY)]
        public BLDecimalRange Rake { get; set; }

        [FilterCategory]
        [DisplayText("High stake")]
        [EditMaskString(EditMaskKeys.CURRENCY_KEY)]
        public BLDecimalRange HighStake { get; set; }

        /// <summary>
        /// InitFilter does not copy this. PokerGameSessionsReportFilter.GetTransport reads its
        /// selected ids to narrow the game names instead.
        /// </summary>
        [FilterCategory]
        [DisplayText("Currency")]
        [field: GamesCurrencySelector(false)]
        public WalletGroupedMultiSelector Wallets { get; set; }

        /// <summary>
        /// Its Selected value goes straight to the transport's finished flag. InitFilter
        /// dereferences it, so a null Status throws there.
        /// </summary>
        [FilterCategory]
        [DisplayText("Status")]
        [field: BooleanSelector("Finished", "In progress")]
        public BooleanSelector Status { get; set; }

        [FilterCategory]
        [DisplayText("IP address")]
        [EditMaskString(EditMaskKeys.IPADDRESS_KEY)]
        [InPlaceValidation]
        public string IpAddress { get; set; }

        /// <summary>
        /// Same short-text and GUID round trip as GameSessionId, and uses the same edit mask.
        /// </summary>
        [FilterCategory]
        [DisplayText("Device ID")]
        [EditMaskString(EditMaskKeys.GAME_SESSION_ID_KEY)]
        public string LoginDeviceIds
        {
            get
            {
                return BLHelper.GuidToShortString(loginDeviceIds);
            }
            set
            {
                loginDeviceIds = BLHelper.StringToGuid(value);
            }
        }

        [FilterCategory]
        [DisplayText("Clients")]
        public SessionClientSelector Clients { get; set; }

        [FilterCategory]
        [DisplayText("OS")]
        [field: DictionarySelector("DYID_OPERATING_SYSTEM_TYPE", false)]
        public ListSelector OperatingSystems { get; set; }

        /// <summary>
        /// Nullable: null is copied unchanged to the transport's hand field. Input uses the
        /// unsigned long edit mask although the type is long?.
        /// </summary>
        [FilterCategory]
        [DisplayText("Hand #")]
        [EditMaskString(EditMaskKeys.ULONG_KEY)]
        public long? Hand { get; set; }

        [FilterCategory]
        [DisplayText("CAPTCHA")]
        [field: DictionarySelector("DYID_CAPTCHA_RESULT", true)]
        public ListSelector CaptchaResult { get; set; }

        [FilterCategory]
        [DisplayText("3rd-party soft")]
        public ThirdPartySoftSelector ThirdPartySoft { get; set; }

        [FilterCategory]
        [DisplayText("Was banned")]
        [field: BooleanSelector("Yes", "No")]
        public BooleanSelector WasBanned { get; set; }

        /// <summary>
        /// Toggle shown only with the HUD feature. Copied as a plain bool, so false is sent
        /// whenever the switch is off.
        /// </summary>
        [FilterCategory]
        [DisplayText("HUD")]
        [ToggleSwitch]
        [Feature(FeatureKeys.HUD)]
        public bool Hud { get; set; }

        [FilterCategory]
        [DisplayText("Show statistics")]
        public SessionStatisticsFilter Statistics { get; set; }

        /// <summary>
        /// Alias of HighStake: both properties read and write one value. InitFilter sends
        /// HighStake, so setting either name fills highStake. The derived filters list HighStakes
        /// in their property order.
        /// </summary>
        [FilterCategory]
        [DisplayText("High stake")]
        [EditMaskString(EditMaskKeys.CURRENCY_KEY)]
        public BLDecimalRange HighStakes
        {
            get
            {
                return HighStake;
            }
            set
            {
                HighStake = value;
            }
        }

        [FilterCategory]
        [DisplayText("Win/Loss")]
        public BLDecimalRange WinLoss { get; set; }

        [FilterCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public TagTokenFilter Tags { get; set; }

        [FilterCategory]
        [DisplayText("BBJ")]
        [Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
        [EditMaskString(EditMaskKeys.NICK_NAME_KEY)]
        public string JackpotName { get; set; }

        /// <summary>
        /// Wraps BLDateTimeRange.CreateDefaultRange for the server constructor.
        /// </summary>
        private static BLDateTimeRange GetDefaultRange()
        {
            return BLDateTimeRange.CreateDefaultRange();
        }

        /// <summary>
        /// Sets the GUID directly, with the same effect as assigning GameSessionId but without
        /// parsing text.
        /// </summary>
        public void SetSessionId(BLBaseGUID gameSessionId)
        {
            this.gameSessionId = gameSessionId;
        }

        public void SetTableSettingsId(BLBaseGUID gameTableSettingsId)
        {
            this.gameTableSettingsId = gameTableSettingsId;
        }

        /// <summary>
        /// baseFilter must be a TPokerGameSessionsFilter, or the cast throws InvalidCastException.
        /// This method does not assign gameNames or attributes, so the values a caller sets on them
        /// before the call are kept.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            TPokerGameSessionsFilter tPokerGameSessionsFilter = (TPokerGameSessionsFilter)baseFilter;
            tPokerGameSessionsFilter.faces = TLConverter.PrepareNetworkNamesArray(Face);
            tPokerGameSessionsFilter.gameSessionIds = TLConverter.PrepareGUIDArray(gameSessionId);
            tPokerGameSessionsFilter.gameTableSettingsIds = TLConverter.PrepareGUIDArray(gameTableSettingsId);
            tPokerGameSessionsFilter.startDate = TLConverter.PrepareDateRange(StartDate);
            tPokerGameSessionsFilter.finishDate = TLConverter.PrepareDateRange(FinishDate);
            tPokerGameSessionsFilter.tableNameMask = TLConverter.PrepareString(TableNameMask);
            tPokerGameSessionsFilter.finished = Status.Selected;
            tPokerGameSessionsFilter.loginDeviceIds = TLConverter.PrepareGUIDArray(loginDeviceIds);
            tPokerGameSessionsFilter.clients = TLConverter.PrepareGUIDArray(Clients);
            tPokerGameSessionsFilter.operatingSystems = TLConverter.PrepareGUIDArray(OperatingSystems);
            tPokerGameSessionsFilter.hand = Hand;
            tPokerGameSessionsFilter.highStake = TLConverter.PrepareDecimalRange(HighStake);
            tPokerGameSessionsFilter.rake = TLConverter.PrepareDecimalRange(Rake);
            // CaptchaResult, ThirdPartySoft and WasBanned go into one nested TFraudFilter built
            // anew on each call. WasBanned is dereferenced, so it must not be null.
            tPokerGameSessionsFilter.fraudFilter = new TFraudFilter
            {
                captchaResults = TLConverter.PrepareGUIDArray(CaptchaResult),
                thirdPartySoft = TLConverter.PrepareGUIDArray(ThirdPartySoft),
                banned = WasBanned.Selected
            };
            // Tags is dereferenced, so a null Tags filter throws here.
            tPokerGameSessionsFilter.tags = Tags.Tags;
            tPokerGameSessionsFilter.jackpotName = TLConverter.PrepareString(JackpotName);
            tPokerGameSessionsFilter.winLoss = TLConverter.PrepareDecimalRange(WinLoss);
            tPokerGameSessionsFilter.ipAddress = TLConverter.PrepareString(IpAddress);
            tPokerGameSessionsFilter.hud = Hud;
            tPokerGameSessionsFilter.statistics = TLConverter.PrepareArray<string>(Statistics, false);
            // Each upload filter gets a new transport object matching its selector key. The object
            // is stored on the transport first, then passed to SetUploadFilterData to be filled
            // from the UI value.
            tPokerGameSessionsFilter.nickname = new THistoryGamerNickname();
            SetUploadFilterData(PlayerNickname, tPokerGameSessionsFilter.nickname);
            tPokerGameSessionsFilter.login = new THistoryGamerLogin();
            SetUploadFilterData(PlayerLogin, tPokerGameSessionsFilter.login);
            tPokerGameSessionsFilter.shortId = new THistoryGamerShortId();
            SetUploadFilterData(PlayerShortId, tPokerGameSessionsFilter.shortId);
            tPokerGameSessionsFilter.opponentLogin = new TGamerLogin();
            SetUploadFilterData(OpponentLogin, tPokerGameSessionsFilter.opponentLogin);
            tPokerGameSessionsFilter.opponentNickname = new TGamerNickname();
            SetUploadFilterData(OpponentNickname, tPokerGameSessionsFilter.opponentNickname);
            // The base class finishes the filter, and its result is returned.
            return base.InitFilter(tPokerGameSessionsFilter);
        }
    }
}
