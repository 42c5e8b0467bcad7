/*
 * Holds the user-editable criteria for the level change history report and turns them into a
 * TPlayerLevelChangeFilter in GetTransport. Selectors, the period and the face filter are
 * converted by TLConverter helpers. The initiator is sent either as a system flag or as a login.
 * The upload-style login and short ID filters are written into freshly created transport objects.
 * Ids lets a caller limit results to given player GUIDs, but it is not serialized with the rest of
 * the filter.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.ChangesHistory
{
    /// <summary>
    /// Отчет BLPlayerLevelChangeFilter
    /// </summary>  
    [Paging]
    [ClassVersion("1.14")]
    [Serializable]
    class BLPlayerLevelChangeFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// Read once, when the type is initialized, and compared against the typed initiator in
        /// GetTransport.
        /// </summary>
        private static readonly string SYSTEM = Resources.SYSTEM;

        /// <summary>
        /// Uses the same dictionary key as the report's change type column, so the selectable types
        /// match the values shown in rows.
        /// </summary>
        [DictionarySelector("DYID_PLAYER_LEVEL_CHANGE_TYPE", true)]
        private ListSelector changeTypes;
        private string initiatorLogin;
        [LevelSelector(true)]
        private LevelsFilter levels;
        private BLDateTimeRange period;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;

        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.InitiatorLogin)]
        [DescriptionText("Initiator login")]
        public string InitiatorLogin
        {
            get { return initiatorLogin; }
            set { initiatorLogin = value; }
        }

        [FilterCategory]
        [DisplayText(nameof(Resources.Level))]
        public LevelsFilter Levels
        {
            get { return levels; }
            set { levels = value; }
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange Period
        {
            get { return period; }
            set { period = value; }
        }

        [FilterCategory]
        [DisplayText("Player")]
        [UploadFilterDataText("logins")]
        [EditMaskString(EditMaskKeys.PlayerLogin)]
        [DescriptionText("Player")]
        public UploadFilterData<string> PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }

        [FilterCategory]
        [DisplayText("Short ID")]
        [UploadFilterDataText("short IDs")]
        [EditMaskString(EditMaskKeys.ShortId)]
        [Feature(FeatureKeys.SHORT_ID)]
        public UploadFilterData<int?> PlayerShortId
        {
            get => playerShortId;
            set => playerShortId = value;
        }

        [FilterCategory]
        [DisplayText(nameof(Resources.Type))]
        public ListSelector ChangeTypes
        {
            get { return changeTypes; }
            set { changeTypes = value; }
        }

        [FilterCategory]
        [DisplayText(nameof(Resources.Face))]
        public FaceFilter Face { get; set; }

        
        /// <summary>
        /// Excluded from serialization, so after deserialization it is null until Ids is assigned
        /// again. Whatever it holds is sent as playerGuids.
        /// </summary>
        [NonSerialized]
        private BLGUIDList guidList;
        public BLGUIDList Ids
        {
            get { return guidList; }
            set { guidList = value; }
        }

        /// <summary>
        /// Builds a new transport object on each call from the current field values, so later edits
        /// to the filter need another call.
        /// </summary>
        public override object GetTransport()
        {
            TPlayerLevelChangeFilter transport = new TPlayerLevelChangeFilter
            {
                changeTypes = ServiceManager.Reports.Common.TLConverter.PrepareGUIDArray(changeTypes),
                levelGuids = ServiceManager.Reports.Common.TLConverter.PrepareGUIDArray(levels),
                period = ServiceManager.Reports.Common.TLConverter.PrepareDateRange(period),
                playerGuids = ServiceManager.Reports.Common.TLConverter.PrepareGUIDArray(guidList),
                faces = ServiceManager.Reports.Common.TLConverter.PrepareNetworkNamesArray(Face)
            };
            // The comparison ignores case, so typing the SYSTEM label in any letter case selects
            // system-initiated changes. In that branch initiatorLogin is not sent. Any other
            // value, including null, which never equals the label, goes through PrepareString.
            if (string.Equals(initiatorLogin, SYSTEM, StringComparison.OrdinalIgnoreCase))
            {
                transport.initiatorIsSystem = true;
            }
            else
            {
                transport.initiatorLogin = ServiceManager.Reports.Common.TLConverter.PrepareString(initiatorLogin);
            }
            // The login and short ID objects are created here so that SetUploadFilterData has a
            // target to fill from the matching property.
            transport.login = new TPlayerLogin();
            SetUploadFilterData(PlayerLogin, transport.login);
            transport.shortId = new TPlayerShortId();
            SetUploadFilterData(PlayerShortId, transport.shortId);

            // Called last, so it receives the transport with every field above already set.
            InitFilter(transport);
            return transport;
        }

        protected BLPlayerLevelChangeFilter() { }
        /// <summary>
        /// Инициализация параметров отчета по умолчанию
        /// </summary>
        /// <param name="server">Сервер</param>
        protected BLPlayerLevelChangeFilter(IServer server) : base(server) { }
        /// <summary>
        /// Deserialization constructor for this [Serializable] filter. Everything here is restored
        /// by the base class.
        /// </summary>
        protected BLPlayerLevelChangeFilter(SerializationInfo info, StreamingContext context) : base(info, context) { }


        /// <summary>
        /// Порядок сортировки свойств фильтров в панели
        /// </summary>
        /// <returns></returns>
        public override string[] GetOrderProperties()
        {
            // Sets the order of the filter panel. Ids is not listed.
            return new[]
            {
                nameof(Period),
                nameof(InitiatorLogin),
                nameof(PlayerLogin),
                nameof(PlayerShortId),
                nameof(Levels),
                nameof(ChangeTypes),
                nameof(Face)
            };
        }
    }
}
