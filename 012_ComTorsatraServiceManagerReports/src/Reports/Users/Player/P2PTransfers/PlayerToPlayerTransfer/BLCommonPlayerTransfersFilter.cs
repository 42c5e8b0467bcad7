/*
 * Collects the criteria for the common peer-to-peer transfer report and turns them into the
 * transport filter sent to the server. Each editable criterion is a property backed by a private
 * field, and the field's attributes name the dictionary or query selector that supplies its
 * values. GetTransport reads those properties and builds a TCommonPlayerTransfersFilter. It fills
 * the sender and recipient login parts through the inherited upload-filter helper and finishes
 * with the inherited InitFilter. GetOrderProperties sets the order in which the criteria are
 * listed.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer
{
    [Paging]
    [ClassVersion("1.5")]
    [Serializable]
    internal class BLCommonPlayerTransfersFilter : BLMultiCashTokensWalletFilter
    {
        #region Public properties

        [FilterCategory]
        [DisplayText("Creation date period")]
        public BLDateTimeRange DatePeriod
        {
            get { return this.datePeriod; }
            set { this.datePeriod = value; }
        }

        [FilterCategory]
        [DisplayText("Sender")]
        [EditMaskString(EditMaskKeys.UploadableList)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> SenderLoginMask
        {
            get { return this.senderLoginMask; }
            set { this.senderLoginMask = value; }
        }

        [FilterCategory]
        [DisplayText("Recipient")]
        [EditMaskString(EditMaskKeys.UploadableList)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> RecipientLoginMask
        {
            get { return this.recipientLoginMask; }
            set { this.recipientLoginMask = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector StatusIds
        {
            get { return this.statusIds; }
            set { this.statusIds = value; }
        }

        /// <summary>
        /// Filter by initiator
        /// </summary>
        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.AdminAgent)]
        [InitiatorTypes(InitiatorType.Admin, InitiatorType.Agent)]
        public InitiatorFilters InitiatorFilters { get; set; }

        #endregion

        #region Overrides

        public override object GetTransport()
        {
            var filter = new TCommonPlayerTransfersFilter
            {
                datePeriod = TLConverter.PrepareDateRange(this.DatePeriod),
                statusIds = TLConverter.PrepareGUIDArray(this.StatusIds),
                initiators = this.ConvertInitiatorFilters(this.InitiatorFilters)
            };

            // Both login objects are created before SetUploadFilterData runs, because the helper
            // receives them as the target to fill; the still-unset fields would give it nothing to
            // write into.
            filter.recipientLogin = new TPlayerLogin();
            filter.senderLogin = new TPlayerLogin();

            // Set filters for entered UploadableFilterData
            this.SetUploadFilterData(this.RecipientLoginMask, filter.recipientLogin);
            this.SetUploadFilterData(this.SenderLoginMask, filter.senderLogin);

            // Called only after every criterion is set, so the inherited initialisation sees the
            // finished filter object, which is then returned as is.
            this.InitFilter(filter);

            return filter;
        }

        #endregion

        #region Constructors

        protected BLCommonPlayerTransfersFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor; it adds nothing of its own and leaves restoring state to
        /// the base constructor.
        /// </summary>
        protected BLCommonPlayerTransfersFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLCommonPlayerTransfersFilter()
        {
        }

        #endregion

        #region Private

        private BLDateTimeRange datePeriod;

        /// <summary>
        /// Both login masks use the player login query selector; they differ only in which
        /// transport login object they feed.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> recipientLoginMask;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> senderLoginMask;

        /// <summary>
        /// Bound to the transfer status dictionary, the same key BLPlayerToPlayerTransfer uses to
        /// resolve a row's status.
        /// </summary>
        [DictionarySelector("DYID_TRANSFER_STATUSES", true)]
        private ListSelector statusIds;

        #endregion

        public override string[] GetOrderProperties()
        {
            // Display order of the criteria, given by property name; Wallets is not declared in
            // this class. Because the names are plain strings, the compiler will not catch a
            // renamed property here.
            return new[]
            {
                "DatePeriod", "Wallets", "SenderLoginMask", "RecipientLoginMask", "InitiatorFilters", "StatusIds"
            };
        }
    }
}
