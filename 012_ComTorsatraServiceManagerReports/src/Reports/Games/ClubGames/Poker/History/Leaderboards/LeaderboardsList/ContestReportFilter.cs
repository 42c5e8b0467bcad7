/*
 * Holds the criteria for the contest list: date ranges, setting id, type, name, schedule, status,
 * player uploads, visibility and attributes. It also holds ids set by code, namely the leaderboard
 * id, the setting id and the user id list. GetTransport copies every criterion into a
 * TContestListFilter, fills the player upload sections, and passes the result through InitFilter
 * before returning it. The selector fields get their choices through attributes naming server
 * dictionaries or query filter types. GetOrderProperties sets the order in which the filter fields
 * appear.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    /// <summary>
    /// Фильтр для отчета по контестам
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.10")]
    internal class ContestReportFilter : BLReportBaseFilter, IGUIDListFilter
    {
        #region Fields

        private BLDateTimeRange startDate;
        private BLDateTimeRange finishDate;
        private ContestTypesSelector contestTypes;
        private string name;

        /// <summary>
        /// The choices for this selector come from the named server dictionary; status and
        /// contestAttribute below are set up the same way.
        /// </summary>
        [DictionarySelector("DYID_CONTEST_SETTINGS_PERIOD", false)]
        private ListSelector schedules;

        [DictionarySelector("DYID_CONTEST_STATUS", true)]
        private ListSelector status;

        /// <summary>
        /// These upload fields accept lists of logins or short IDs, chosen by query filter type.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;

        /// <summary>
        /// The two labels name the two choices. GetTransport sends the Selected value of this
        /// selector.
        /// </summary>
        [BooleanSelector("Visible", "Hidden")]
        private BooleanSelector visible;

        [DictionarySelector("DYID_CONTEST_ATTRIBUTES", true)]
        private AttributeStateFilter contestAttribute;

        #endregion

        #region Constructors

        protected ContestReportFilter() { }

        /// <summary>
        /// Used when a filter is created for a server; the SerializationInfo constructor below
        /// restores a saved filter through the base class.
        /// </summary>
        public ContestReportFilter(IServer server)
            : base(server) { }

        protected ContestReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) { }

        #endregion

        #region Common

        [FilterCategory]
        [DisplayText("Start date")]
        public BLDateTimeRange StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        [FilterCategory]
        [DisplayText("Finish date")]
        public BLDateTimeRange FinishDate
        {
            get { return finishDate; }
            set { finishDate = value; }
        }

        /// <summary>
        /// Round-trips through BLHelper: reading formats the settingId GUID as a short string, and
        /// writing parses the string back. SetSettingsId writes the same field, so the most recent
        /// write wins.
        /// </summary>
        [FilterCategory]
        [DisplayText("Contest setting ID")]
        [EditMaskString(EditMaskKeys.BASE_GUID)]
        public string SettingId
        {
            get { return BLHelper.GuidToShortString(settingId); }
            set { settingId = BLHelper.StringToGuid(value); }
        }

        [FilterCategory]
        [DisplayText("Contest type")]
        public ContestTypesSelector ContestTypes
        {
            get { return contestTypes; }
            set { contestTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Contest name")]
        [EditMaskString(EditMaskKeys.VALID_STRING)]
        public string LeaderboardName
        {
            get { return name; }
            set { name = value; }
        }

        [FilterCategory]
        [DisplayText("Contest schedule")]
        public ListSelector Schedules
        {
            get { return schedules; }
            set { schedules = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get { return status; }
            set { status = value; }
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.VALID_STRING)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.INTEGER)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId
        {
            get { return playerShortId; }
            set { playerShortId = value; }
        }

        /// <summary>
        /// These id fields are declared here but written only through SettingId, SetSettingsId and
        /// SetLeaderboardId, and are sent as single-item GUID lists.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID settingId;

        [NonSerialized]
        private BLBaseGUID leaderboardId;

        [FilterCategory]
        [DisplayText("Visibility")]
        public BooleanSelector Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        [FilterCategory]
        [DisplayText("Contest attribute")]
        public AttributeStateFilter ContestAttribute
        {
            get { return contestAttribute; }
            set { contestAttribute = value; }
        }
        #endregion
        [NonSerialized]
        private BLGUIDList userIds;
        #region IGUIDListFilter

        /// <summary>
        /// Implements IGUIDListFilter. The list assigned here is sent as the userIds criterion.
        /// </summary>
        public BLGUIDList Ids
        {
            get { return userIds; }
            set { userIds = value; }
        }

        #endregion

        #region Methods

        public void SetSettingsId(BLBaseGUID settingId)
        {
            this.settingId = settingId;
        }

        /// <summary>
        /// Lets code restrict the list to one contest; GetTransport sends it as idList.
        /// </summary>
        public void SetLeaderboardId(BLBaseGUID leaderboardId)
        {
            this.leaderboardId = leaderboardId;
        }
        #endregion
        /// <summary>
        /// Dates are sent without a time part. The single leaderboard and setting ids are wrapped
        /// into GUID arrays, and the player sections start as empty transport objects.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TContestListFilter
            {
                startDate = TLConverter.PrepareDateRange(startDate, hasTime: false),
                finishDate = TLConverter.PrepareDateRange(finishDate, hasTime: false),
                name = TLConverter.PrepareString(name),
                contestTypes = TLConverter.PrepareGUIDArray(contestTypes),
                schedules = TLConverter.PrepareGUIDArray(schedules),
                status = TLConverter.PrepareGUIDArray(status),
                idList = TLConverter.PrepareGUIDArray(leaderboardId),
                settings = TLConverter.PrepareGUIDArray(settingId),
                userIds = TLConverter.PrepareGUIDArray(userIds),
                visible = visible.Selected,
                attributes = TLConverter.PrepareAttributeStates(contestAttribute),
                playerLogin = new TPlayerLogin(),
                playerShortId = new TPlayerShortId()
            };

            // Must follow the object initializer because it fills the player login and short ID
            // objects created there.
            SetUploadFilterData(playerLogin, transport.playerLogin);
            SetUploadFilterData(playerShortId, transport.playerShortId);

            // InitFilter runs on the fully filled transport just before it is returned.
            InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// Ids is not listed here because it is set by code rather than edited by the user.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                nameof(StartDate),
                nameof(FinishDate),
                nameof(SettingId),
                nameof(LeaderboardName),
                nameof(ContestTypes),
                nameof(Schedules),
                nameof(PlayerLogin),
                nameof(PlayerShortId),
                nameof(Status),
                nameof(Visible),
                nameof(ContestAttribute)
            };
        }
    }
}
