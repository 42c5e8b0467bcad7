/*
 * Filters the game statistics hand report by a single player id, by uploaded lists of logins and
 * nicknames, and by a face selection. The player id comes from SetPlayerId and is not serialized.
 * The login, nickname and face values are kept across serialization. GetTransport puts the single
 * id into the players array and turns Face into network names. It then fills new login and
 * nickname transport objects through SetUploadFilterData before passing the filter to InitFilter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory
{
    [ClassVersion("1.5")]
    [Paging]
    [Serializable]
    class PokerGameStatisticsHandReportFilter : BasePokerGameStatisticsHandReportFilter
    {
        /// <summary>
        /// Marked NonSerialized: after deserialization this is null until SetPlayerId is called
        /// again, and GetTransport then passes null to PrepareGUIDArray.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID playerId;

        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
        private UploadFilterData<string> playerLogin;

        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)]
        private UploadFilterData<string> playerNickname;

        /// <summary>
        /// Unlike playerId, this field is serialized with the filter.
        /// </summary>
        private FaceFilter face;

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.LoginData)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }
        
        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.LoginData)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> PlayerNickname
        {
            get => playerNickname;
            set => playerNickname = value;
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Face
        {
            get => face;
            set => face = value;
        }

        protected PokerGameStatisticsHandReportFilter(IServer server) : base(server)
        {
        }

        protected PokerGameStatisticsHandReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected PokerGameStatisticsHandReportFilter()
        {
        }

        /// <summary>
        /// The only way to set playerId; no property exposes it.
        /// </summary>
        public void SetPlayerId(BLBaseGUID playerId) => this.playerId = playerId;

        public override object GetTransport()
        {
            // The login and nickname transport objects are always created, even when the user
            // entered nothing, so the calls below always have a non-null target.
            var filter = new TPokerGameStatisticsHandFilter
            {
                players = TLConverter.PrepareGUIDArray(playerId),
                faces = TLConverter.PrepareNetworkNamesArray(Face),
                playerNickname = new THistoryGamerNickname(),
                playerLogin = new THistoryGamerLogin()
            };
            // Must run after the initializer, because filter.playerNickname and filter.playerLogin
            // are the objects being filled; the raw fields are passed, which hold the same values
            // as the properties.
            SetUploadFilterData(playerNickname, filter.playerNickname);
            SetUploadFilterData(playerLogin, filter.playerLogin);
            return InitFilter(filter);
        }

        /// <summary>
        /// Of these names, only Face, PlayerLogin and PlayerNickname are declared in this class.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       "Date",
                       "Face",
                       "PlayerLogin",
                       "PlayerNickname",
                       "Games",
                       "HighStake",
                       "Wallets",
                       "Seats",
                       "PlayerPosition",
                       "TableName",
                       "Net",
                       "Attributes",
                       "HandAttributes",
                       "Tags"
                   };
        }
    }
}
