/*
 * Filter for the agent balance adjustments report, adding an agent login mask and a set of faces
 * to the inherited adjustment criteria. InitFilter writes these two values into the transport
 * filter and then lets the base fill in the rest. GetOrderProperties lists the inherited and own
 * properties in display order.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
    [Serializable]
    [Paging]
    [ClassVersion("1.5")]
    internal class BLAgentBalanceAdjustmentFilter : BLBaseAdjustmentFilter
    {
        private FaceFilter networks;
        private string agent;

        protected BLAgentBalanceAdjustmentFilter(IServer server) : base(server)
        {
        }

        protected BLAgentBalanceAdjustmentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLAgentBalanceAdjustmentFilter()
        {
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast throws InvalidCastException unless the caller passed a
            // TAdjustmentListFilter.
            var filter = (TAdjustmentListFilter)baseFilter;

            filter.userLoginMask = TLConverter.PrepareString(agent);
            filter.faces = TLConverter.PrepareNetworkNamesArray(networks);

            // Base is called last and its result returned, so the base still handles the filter
            // after the agent fields are set.
            return base.InitFilter(baseFilter);
        }

        public override string[] GetOrderProperties()
        {
            return new[] { nameof(ReportPeriodWithTime), nameof(Wallets), nameof(Networks), nameof(Agent), nameof(InitiatorFilters), nameof(Amount) };
        }

        [FilterCategory]
        [DisplayText("Agent")]
        [EditMaskString(EditMaskKeys.Agent)]
        public string Agent
        {
            get => agent;
            set => agent = value;
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Networks
        {
            get => networks;
            set => networks = value;
        }
    }
}
