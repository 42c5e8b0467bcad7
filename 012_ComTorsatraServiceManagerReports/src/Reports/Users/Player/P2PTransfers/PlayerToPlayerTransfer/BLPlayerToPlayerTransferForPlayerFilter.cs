/*
 * Collects the criteria for the per-player transfer report and builds a
 * TPlayerToPlayerTransferFilter from them. Besides the editable criteria, it implements
 * IGUIDListFilter through Ids, which carries the player IDs the report is restricted to. Ids is
 * not serialized. GetTransport converts the player IDs, direction types, date range, statuses and
 * initiators. It fills a single login part from the Sender/Recipient mask and ends with the
 * inherited InitFilter.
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
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer
{
    [Paging]
    [ClassVersion("1.6")]
    [Serializable]
    internal class BLPlayerToPlayerTransferForPlayerFilter : BLMultiCashTokensWalletFilter, IGUIDListFilter
    {
        #region Public properties

        [FilterCategory]
        [DisplayText("Type")]
        public ListSelector Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        [FilterCategory]
        [DisplayText("Sender/Recipient")]
        [EditMaskString(EditMaskKeys.UploadableList)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> SenderRecipient
        {
            get { return this.senderRecipient; }
            set { this.senderRecipient = value; }
        }

        [FilterCategory]
        [DisplayText("Creation date period")]
        public BLDateTimeRange DatePeriod
        {
            get { return this.datePeriod; }
            set { this.datePeriod = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector StatusIds
        {
            get { return this.statusIds; }
            set { this.statusIds = value; }
        }

        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.AdminAgent)]
        [InitiatorTypes(InitiatorType.Admin, InitiatorType.Agent)]
        public InitiatorFilters InitiatorFilters { get; set; }

        #endregion

        /// <summary>
        /// Unlike the criteria above, this has no FilterCategory attribute and is absent from
        /// GetOrderProperties.
        /// </summary>
        public BLGUIDList Ids
        {
            get { return this.playerIds; }
            set { this.playerIds = value; }
        }

        #region Overrides

        public override object GetTransport()
        {
            TPlayerToPlayerTransferFilter filter = new TPlayerToPlayerTransferFilter
            {
                playerIds = TLConverter.PrepareGUIDArray(this.Ids),
                transferDirection = TLConverter.PrepareGUIDArray(this.Type),
                datePeriod = TLConverter.PrepareDateRange(this.DatePeriod),
                statusIds = TLConverter.PrepareGUIDArray(this.StatusIds),
                initiators = this.ConvertInitiatorFilters(this.InitiatorFilters)
            };

            // Only one login object is needed, because this filter has one combined mask instead
            // of separate sender and recipient masks. It must exist before the helper call that
            // receives it as its target.
            filter.login = new TPlayerLogin();

            // Set filters for entered UploadableFilterData
            this.SetUploadFilterData(this.senderRecipient, filter.login);

            this.InitFilter(filter);

            return filter;
        }

        #endregion

        #region Constructors

        protected BLPlayerToPlayerTransferForPlayerFilter(IServer server)
            : base(server)
        {
        }

        protected BLPlayerToPlayerTransferForPlayerFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLPlayerToPlayerTransferForPlayerFilter()
        {
        }

        #endregion

        #region Private

        private BLDateTimeRange datePeriod;

        [DictionarySelector("DYID_TRANSFER_STATUSES", true)]
        private ListSelector statusIds;

        /// <summary>
        /// Not serialized, so a deserialized copy loses the player restriction until Ids is
        /// assigned again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerIds;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> senderRecipient;

        /// <summary>
        /// Bound to the same direction dictionary that BLPlayerToPlayerTransfer uses to resolve a
        /// row's Type.
        /// </summary>
        [DictionarySelector("DYID_TRANSFER_DIRECTION_TYPES", true)]
        private ListSelector type;

        #endregion

        public override string[] GetOrderProperties()
        {
            // Ids is not listed here, and Wallets is not declared in this class; the names are
            // plain strings that must match the properties.
            return new[]
            {
                "DatePeriod", "Wallets", "Type", "SenderRecipient", "InitiatorFilters", "StatusIds"
            };
        }
    }
}
