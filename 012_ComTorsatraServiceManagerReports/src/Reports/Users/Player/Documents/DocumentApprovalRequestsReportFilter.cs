/*
 * Holds the criteria of the document approval requests report and turns them into the transport
 * filter the server queries with. Each criterion is a private field exposed through a property
 * whose attributes place it in the filter category with a label, edit mask or feature key. The
 * attributes on the fields name the query filter kind or dictionary behind them. GetTransport
 * converts the date range, faces and the two GUID lists through TLConverter, then copies the login
 * and short ID upload filters into fresh transport objects, and finishes with InitFilter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    /// <summary>
    /// Filter of the document approval requests: date, faces, player, document status and type.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class DocumentApprovalRequestsReportFilter : BLReportBaseFilter
    {
        private BLDateTimeRange date;

        private FaceFilter faces;

        /// <summary>
        /// Login and short ID are upload filters. Each field's QueryFilterSelector names the
        /// QueryFilterTypeKey it is tied to, and GetTransport copies each into its own transport
        /// object.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;

        /// <summary>
        /// Status and type are list selectors filled from the dictionaries named by these keys.
        /// Both become GUID arrays in GetTransport.
        /// </summary>
        [DictionarySelector("DYID_STORED_FILE_STATUS", true)]
        private ListSelector status;

        [DictionarySelector("DYID_STORED_FILE_TYPE", true)]
        private ListSelector type;

        protected DocumentApprovalRequestsReportFilter()
        {
        }

        protected DocumentApprovalRequestsReportFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Forwards SerializationInfo to the base so a saved [Serializable] filter can be rebuilt.
        /// All three constructors are protected, so only this class or a subclass can call them.
        /// </summary>
        protected DocumentApprovalRequestsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Date")]
        public BLDateTimeRange Date { get => date; set => date = value; }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Faces { get => faces; set => faces = value; }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.AllAvilable)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin { get => playerLogin; set => playerLogin = value; }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.Number)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId { get => playerShortId; set => playerShortId = value; }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status { get => status; set => status = value; }

        [FilterCategory]
        [DisplayText("Type")]
        public ListSelector Type { get => type; set => type = value; }

        public override object GetTransport()
        {
            // The playerLogin and playerShortId members start as empty transport objects, which
            // the two SetUploadFilterData calls below then populate.
            var filter = new TDocumentApprovalRequestsFilter
            {
                date = TLConverter.PrepareDateRange(date),
                faces = TLConverter.PrepareNetworkNamesArray(faces),
                status = TLConverter.PrepareGUIDArray(status),
                type = TLConverter.PrepareGUIDArray(type),
                playerLogin = new TPlayerLogin(),
                playerShortId = new TPlayerShortId()
            };
            SetUploadFilterData(playerLogin, filter.playerLogin);
            SetUploadFilterData(playerShortId, filter.playerShortId);
            // The filled transport goes through InitFilter, and InitFilter's result is what this
            // method returns.
            return InitFilter(filter);
        }

        public override string[] GetOrderProperties()
        {
            // The six criteria in the order they are arranged. nameof keeps each entry in step
            // with a property rename.
            return new[]
                   {
                       nameof(Date),
                       nameof(Faces),
                       nameof(PlayerLogin),
                       nameof(PlayerShortId),
                       nameof(Status),
                       nameof(Type)
                   };
        }
    }
}
