/*
 * Abstract report filter for player adjustment lists. It adds initiator, amount, player login,
 * short ID and face criteria to the cash-wallet period filter, and writes them into a
 * TPlayerAdjustmentListFilter transport object. Attributes on each property drive how the filter
 * form shows and edits it. GetTransport creates the transport and InitFilter fills it before
 * handing it to the base class.
 */
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    internal abstract class PlayerAdjustmentListFilter : BLCashWalletsRepPeriodFilter
    {
        protected PlayerAdjustmentListFilter()
        {
        }

        protected PlayerAdjustmentListFilter(IServer server) : base(server)
        {
        }

        protected PlayerAdjustmentListFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        /// <summary>
        /// The InitiatorTypes attribute names the four initiator kinds attached to this property.
        /// The property is virtual, so a derived filter can replace it.
        /// </summary>
        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.TEXT)]
        [InitiatorTypes(
            InitiatorType.Admin,
            InitiatorType.Player,
            InitiatorType.Agent,
            InitiatorType.Affiliate)]
        public virtual InitiatorFilters InitiatorFilters { get; set; }

        [FilterCategory]
        [DisplayText("Amount")]
        public BLDecimalRange Amount { get; set; }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.PLAYER_LOGIN)]
        [UploadFilterDataText("logins")]
        [field: QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        public UploadFilterData<string> Player { get; set; }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.NUMBER)]
        [UploadFilterDataText("short IDs")]
        [field: QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        public UploadFilterData<int?> PlayerShortId { get; set; }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Networks { get; set; }

        public override object GetTransport()
        {
            var transport = new TPlayerAdjustmentListFilter();

            // InitFilter is virtual, so an override in a derived class runs here against the same
            // transport object.
            InitFilter(transport);

            return transport;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var reportFilter = (TPlayerAdjustmentListFilter) baseFilter;

            reportFilter.initiators = ConvertInitiatorFilters(InitiatorFilters);
            reportFilter.amount = TLConverter.PrepareDecimalRange(Amount);
            reportFilter.faces = TLConverter.PrepareNetworkNamesArray(Networks);
            // Login and short ID get fresh transport objects on each call, which
            // SetUploadFilterData then fills from the upload filter data.
            reportFilter.login = new TPlayerLogin();
            SetUploadFilterData(Player, reportFilter.login);
            reportFilter.shortId = new TPlayerShortId();
            SetUploadFilterData(PlayerShortId, reportFilter.shortId);

            // The base fields are set last, after this class's own fields, on the same transport
            // instance.
            return base.InitFilter(baseFilter);
        }
    }
}
