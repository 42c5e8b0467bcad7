/*
 * Extends the external cash adjustment filter with an agent login mask for the revenue adjustment
 * list. The mask is held in a settable property. When the transport filter is built, InitFilter
 * writes the prepared mask into the TAdjustmentListFilter and then hands off to the base.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments
{
    using System;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using System.Runtime.Serialization;

    [Serializable]
    [Paging]
    [ClassVersion("1.9")]
    internal class BLAgentAdjustmentRevenueFilter : ExternalCashAdjustmentFilter
    {
        private string agent;

        protected BLAgentAdjustmentRevenueFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Restores only what the base reads from the serialization info; nothing is read for agent
        /// in this constructor.
        /// </summary>
        protected BLAgentAdjustmentRevenueFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLAgentAdjustmentRevenueFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Agent")]
        [EditMaskString(EditMaskKeys.LoginMask)]
        public string Agent
        {
            get { return this.agent; }
            set { this.agent = value; }
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast throws InvalidCastException unless the base filter passed in is a
            // TAdjustmentListFilter.
            TAdjustmentListFilter listFilter = (TAdjustmentListFilter)baseFilter;
            listFilter.userLoginMask = TLConverter.PrepareString(agent);
            // The login mask is set before delegating to the base, and whatever the base returns
            // is returned unchanged.
            return base.InitFilter(baseFilter);
        }

        public override string[] GetOrderProperties()
        {
            // Agent is placed between the inherited Networks and InitiatorFilters entries in this
            // order.
            return new[]
                   {
                       nameof(ReportPeriodWithTime),
                       nameof(Wallets),
                       nameof(Networks),
                       nameof(Agent),
                       nameof(InitiatorFilters),
                       nameof(Amount)
                   };
        }
    }
}
