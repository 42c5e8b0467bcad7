/*
 * Adds initiator and amount criteria to the cash-wallet period filter for adjustment lists.
 * GetTransport creates a TAdjustmentListFilter and calls InitFilter. InitFilter writes the
 * converted initiators and the amount range, then passes the same object up the chain so the
 * inherited fields are filled in.
 */
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    internal abstract class BLBaseAdjustmentFilter : BLCashWalletsRepPeriodFilter
    {
        private InitiatorFilters initiatorFilters;
        private BLDecimalRange amount;

        public override object GetTransport()
        {
            TAdjustmentListFilter adjFil = new TAdjustmentListFilter();
            InitFilter(adjFil);
            return adjFil;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast requires a TAdjustmentListFilter or a derived type. Subclasses that
            // override GetTransport must pass one.
            TAdjustmentListFilter adjFil = (TAdjustmentListFilter) baseFilter;
            adjFil.initiators = ConvertInitiatorFilters(initiatorFilters);
            adjFil.amount = TLConverter.PrepareDecimalRange(amount);

            // The base call comes after this class's own fields, so every level writes into the
            // one shared transport object.
            return base.InitFilter(baseFilter);
        }

        #region Properties
        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.NON_MANDATORY_SEARCH_STRING_WITH_PERCENT)]
        [InitiatorTypes(InitiatorType.Admin)]
        public InitiatorFilters InitiatorFilters
        {
            get { return initiatorFilters; }
            // Unlike the base report period setter, this setter does not call SetChanged.
            set { initiatorFilters = value; }
        }

        [FilterCategory]
        [DisplayText("Amount")]
        public BLDecimalRange Amount
        {
            get { return amount; }
            // This setter also does not call SetChanged.
            set { amount = value; }
        }
        #endregion Properties

        protected BLBaseAdjustmentFilter(IServer server) : base(server)
        {
        }

        protected BLBaseAdjustmentFilter()
        {
        }

        protected BLBaseAdjustmentFilter(SerializationInfo si, StreamingContext ctx) : base(si,ctx)
        {
        }
    }
}
