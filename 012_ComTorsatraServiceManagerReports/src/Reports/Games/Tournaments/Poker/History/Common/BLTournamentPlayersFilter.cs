/*
 * Holds an operator's choices for filtering the tournament players report and turns them into a
 * TTournamentPlayersFilter transport object in GetTransport. The server constructor preselects
 * every tournament player status except Unregistered. Tournament ids arrive through
 * IGUIDListFilter and are marked not to be serialized. In GetTransport, the login, nickname and
 * short ID lists are copied into their transport sub-objects after the object is created, and
 * InitFilter runs last. GetOrderProperties fixes the order in which the filter properties are
 * shown.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    [Serializable]
    [Paging]
    [ClassVersion("1.8")]
    internal class BLTournamentPlayersFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// Backing field shared by the Face property and GetTransport, which sends it as a network
        /// names array.
        /// </summary>
        private FaceFilter faces;

        /// <summary>
        /// Kept as a GUID. The LoginDeviceIds property converts it to and from the short string the
        /// operator edits.
        /// </summary>
        private BLBaseGUID loginDeviceIds;

        /// <summary>
        /// Not serialized, so it is not restored by the serialization constructor. It is filled
        /// through IGUIDListFilter.Ids.
        /// </summary>
        [NonSerialized] public BLGUIDList tournamentGuids;

        [BooleanSelector("Yes", "No")]
        private BooleanSelector wasBanned;

        [DictionarySelector("DYID_CAPTCHA_RESULT", true)]
        private ListSelector captchaResult;

        [DictionarySelector("DYID_TOURNAMENT_PLAYER_STATUS", true)]
        private ListSelector status;

        protected BLTournamentPlayersFilter()
        {
        }

        /// <summary>
        /// Selects every key of the status dictionary except Unregistered. The selection is made
        /// through the Status property, so it lands in the status field that GetTransport sends.
        /// </summary>
        protected BLTournamentPlayersFilter(IServer server) : base(server)
        {
            var values = AllDictionaries.Instance.GetDictionary("DYID_TOURNAMENT_PLAYER_STATUS", server);
            var unregisteredStatus = SessionDataCache.Instance[server].Constants.TournamentPlayerStatus.Unregistered;

            Status.SelectItems(values.Keys.Where(status => !status.Equals(unregisteredStatus)));
        }

        /// <summary>
        /// Restores the serialized fields through the base class; tournamentGuids comes back unset
        /// because it is not serialized.
        /// </summary>
        protected BLTournamentPlayersFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        BLGUIDList IGUIDListFilter.Ids { get => tournamentGuids; set => tournamentGuids = value; }

        [FilterCategory]
        [DisplayText("Was banned")]
        public BooleanSelector WasBanned { get => wasBanned; set => wasBanned = value; }

        [FilterCategory]
        [DisplayText("HUD")]
        [ToggleSwitch]
        [Feature(FeatureKeys.HUD)]
        public bool Hud { get; set; } 

        [FilterCategory]
        [DisplayText("Show statistics")]
        public SessionStatisticsFilter Statistics { get; set; }

        [FilterCategory]
        [DisplayText("CAPTCHA")]
        public ListSelector CaptchaResult { get => captchaResult; set => captchaResult = value; }

        [FilterCategory]
        [DisplayText("3rd-party soft")]
        public ThirdPartySoftSelector ThirdPartySoft { get; set; }

        [FilterCategory]
        [DisplayText("Device ID")]
        [EditMaskString(EditMaskKeys.MULTI_SEARCH)]
        public string LoginDeviceIds
        {
            // The getter shows the stored GUID as a short string, and the setter parses the edited
            // text back into a GUID.
            get => loginDeviceIds.GuidToShortString();
            set => loginDeviceIds = value.StringToGuid();
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Face { get => faces; set => faces = value; }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.STRING_MULTILINE)]
        [UploadFilterDataText("logins")]
        [field: QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
        public UploadFilterData<string> Login { get; set; }

        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.STRING_MULTILINE)]
        [UploadFilterDataText("nicknames")]
        [field: QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)]
        public UploadFilterData<string> Nickname { get; set; }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.MULTI_SEARCH_INT)]
        [UploadFilterDataText("short IDs")]
        [field: QueryFilterSelector(QueryFilterTypeKey.HistoryGamerShortId)]
        public UploadFilterData<int?> ShortId { get; set; }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status { get => status; set => status = value; }

        [FilterCategory]
        [DisplayText("IP address")]
        [EditMaskString(EditMaskKeys.IPV4_ADDRESS)]
        [InPlaceValidation]
        public string IpAddress { get; set; }

        /// <summary>
        /// Captcha results, third-party soft and the banned choice are grouped into one fraud
        /// filter. The login, nickname and short ID objects start empty and are filled after the
        /// object exists.
        /// </summary>
        public override object GetTransport()
        {
            var tr = new TTournamentPlayersFilter
                {
                    faces = TLConverter.PrepareNetworkNamesArray(faces),
                    tournamentGuids = TLConverter.PrepareGUIDArray(tournamentGuids),
                    fraudFilter = new TFraudFilter
                    {
                        captchaResults = TLConverter.PrepareGUIDArray(CaptchaResult),
                        thirdPartySoft = TLConverter.PrepareGUIDArray(ThirdPartySoft),
                        banned = WasBanned.Selected
                    },
                    loginDeviceGuids = TLConverter.PrepareGUIDArray(loginDeviceIds),
                    login = new THistoryGamerLogin(),
                    nickname = new THistoryGamerNickname(),
                    shortId = new THistoryGamerShortId(),
                    status = TLConverter.PrepareGUIDArray(status),
                    ipAddress = TLConverter.PrepareString(IpAddress),
                    hud = Hud,
                    statistics = TLConverter.PrepareArray<string>(Statistics, false)
                    };

            // This must run after the transport object is built, because it writes into the
            // sub-objects created with it.
            SetUploadFilterData(Login, tr.login);
            SetUploadFilterData(Nickname, tr.nickname);
            SetUploadFilterData(ShortId, tr.shortId);

            // InitFilter gets the fully populated transport object.
            InitFilter(tr);

            return tr;
        }

        /// <summary>
        /// Lists all twelve public filter properties by name, so each name must match its property
        /// exactly.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "Face", "Login", "Nickname", "ShortId", "Status", "IpAddress", "CaptchaResult", "ThirdPartySoft", "WasBanned", "Hud", "Statistics", "LoginDeviceIds" };
        }
    }
}
