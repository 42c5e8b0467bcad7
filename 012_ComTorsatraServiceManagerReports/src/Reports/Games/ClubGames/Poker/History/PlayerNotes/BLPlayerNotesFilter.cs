/*
 * Holds the player notes report's filter criteria and turns them into a TPlayerNotesFilter for the
 * transport layer. GetTransport uses TLConverter helpers inside an object initializer to convert
 * the date period, the selected mark ids, the text, the selected faces and the player id list. It
 * then creates a login holder, fills it from PlayerLogin through SetUploadFilterData and finally
 * hands the transport to InitFilter. The class also implements IGUIDListFilter, and its Ids
 * property reads and writes the playerIds field.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Common;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes
{
    [Serializable]
    [ClassVersion("1.3")]
    [Paging]
    internal class BLPlayerNotesFilter: BLReportBaseFilter, IGUIDListFilter
    {
        #region Private fields

        /// <summary>
        /// The NonSerialized attribute keeps the player id list out of this filter's serialized
        /// state.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerIds;

        [QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
        private UploadFilterData<string> playerLogin;

        #endregion

        #region Constructors

        protected BLPlayerNotesFilter(IServer server) : base(server) { }

        #region Serialization support

        protected BLPlayerNotesFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si,ctx) {}

        #endregion

        protected BLPlayerNotesFilter() { }

        #endregion

        #region Public properties

        [FilterCategory]
        [DisplayText("Mark")]
        public NotesFilter Mark { get; set; }

        [FilterCategory]
        [DisplayText("Text")]
        [EditMaskString(EditMaskKeys.UPPERCASE)]
        public string Text { get; set; }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.BOTH_IGNORE_CASE)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }
        
        [FilterCategory()]
        [DisplayText("Date period")]
        public BLDateRange DatePeriod { get; set; }

        [FilterCategory()]
        [DisplayText("Face")]
        public FaceFilter Face { get; set; }

        /// <summary>
        /// Unlike the other properties, Ids has no FilterCategory or DisplayText attribute and is
        /// absent from GetOrderProperties. Its value still reaches the transport as playerGuids.
        /// </summary>
        public BLGUIDList Ids
        {
            get { return playerIds; }
            set { playerIds = value; }
        }
        #endregion

        #region Public methods
        
        /// <summary>
        /// Mark is read through its SelectedIds, so Mark has to be set before this runs. The login
        /// is filled after the initializer because SetUploadFilterData writes into an existing
        /// TGamerLogin.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TPlayerNotesFilter
            {
                datePeriod = TLConverter.PrepareDateRange(DatePeriod),
                mark = TLConverter.PrepareNotNullableStringArray(Mark.SelectedIds),
                text = TLConverter.PrepareString(Text),
                faces = TLConverter.PrepareNetworkNamesArray(Face),
                playerGuids = TLConverter.PrepareGUIDArray(Ids)
            };

            transport.login = new TGamerLogin();
            SetUploadFilterData(PlayerLogin, transport.login);

            InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// Ids is not listed here, so only the five categorized filter properties get an order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { "DatePeriod", "Face", "PlayerLogin", "Mark", "Text" };
        }

        #endregion

        #region Private methods
        #endregion
    }
}
