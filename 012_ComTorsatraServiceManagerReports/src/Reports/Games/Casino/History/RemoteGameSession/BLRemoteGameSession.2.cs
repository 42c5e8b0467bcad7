using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    /// <summary>
    /// Report filter for remote game sessions. It is serialized with the saved filter, except the
    /// fields marked NonSerialized.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.9")]
    class BLRemoteGameSessionFilter : BLReportBaseFilter, IGUIDListFilter
    {
        private BLDateTimeRange startDate;
        private RemoteGamesFilter games;
        [GeneralCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets;
        /// <summary>
        /// Not serialized, so a restored filter has no player restriction until Ids is set again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerGuids;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerNickname)]
        private UploadFilterData<string> playerNickname;
        [DictionarySelector("DYID_REMOTE_GAME_SESSION_STATUS", true)]
        private ListSelector statuses;
        /// <summary>
        /// Not serialized. It is set from the SessionId text or through SetSessionId.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID sessionId;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;

        protected BLRemoteGameSessionFilter(IServer server) : base(server)
        {
            // Only the server constructor sets the default date range. The other constructors
            // leave startDate to deserialization or to the base class.
            startDate = BLDateTimeRange.CreateDefaultRange();
        }

        protected BLRemoteGameSessionFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLRemoteGameSessionFilter()
        {
        }

        public override object GetTransport()
        {
            // Game GUIDs are taken from the game filter, narrowed to the wallets selected in the
            // currency filter.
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

            // The transport player objects are created empty above and filled here from the upload
            // filter data.
            SetUploadFilterData(PlayerShortId, tFilter.playerShortId);
            SetUploadFilterData(PlayerLogin, tFilter.playerLogin);
            SetUploadFilterData(PlayerNickname, tFilter.playerNickname);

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
            // Shown as the short GUID text. The setter parses the typed text back into a GUID.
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
        /// Player GUID list for IGUIDListFilter. It has no display attributes and is not listed in
        /// GetOrderProperties, so it never shows as an edit field.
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

        public void SetSessionId(BLBaseGUID sessionId)
        {
            this.sessionId = sessionId;
        }

        /// <summary>
        /// Display order of the filter fields. Names must match the property names exactly.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "StartDate", "Wallets", "Games", "PlayerShortId", "PlayerLogin", "PlayerNickname", "SessionId", "Statuses" };
        }
    }

    /// <summary>
    /// Session row as seen from the player's side.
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
        /// Gain or loss for the player is win minus bet, e.g. bet 100 and win 30 give -70.
        /// </summary>
        protected override Money GetGainLoss()
        {
            return Win - Bet;
        }
    }

    /// <summary>
    /// Filter used in the player context. It keeps the base fields but shows fewer of them.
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
        /// Short ID, login and nickname are left out of the shown fields.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "StartDate", "Wallets", "Games", "SessionId", "Statuses" };
        }
    }
}
