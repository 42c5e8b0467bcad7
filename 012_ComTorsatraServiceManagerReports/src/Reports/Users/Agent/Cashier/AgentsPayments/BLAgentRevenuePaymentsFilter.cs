/*
 * Holds the criteria for the agent revenue payments report and turns them into a
 * TAgentRevenuePaymentFilter for the server. The date period is edited as a visible filter
 * property, while the agent ids come in through the IGUIDListFilter interface. GetTransport merges
 * both with the inherited filter settings.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
    [Serializable]
    [Paging]
    [ClassVersion("1.5")]
    internal class BLAgentRevenuePaymentsFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// Marked NonSerialized, unlike datePeriod, so serializers that honor the attribute skip
        /// it.
        /// </summary>
        [NonSerialized]
        private BLGUIDList agentIds;
        private BLDateTimeRange datePeriod;

        protected BLAgentRevenuePaymentsFilter(IServer server) : base(server)
        {
        }

        protected BLAgentRevenuePaymentsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLAgentRevenuePaymentsFilter()
        {
        }

        public override object GetTransport()
        {
            // This report's own fields are filled first, and InitFilter then adds the inherited
            // criteria to the same object.
            var filter = new TAgentRevenuePaymentFilter();

            filter.reportDate = TLConverter.PrepareDateRange(datePeriod, false);
            filter.agentIds = TLConverter.PrepareGUIDArray(agentIds);
            InitFilter(filter);

            return filter;
        }

        public override string[] GetOrderProperties()
        {
            return new[] { nameof(DatePeriod) };
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get => datePeriod;
            set => datePeriod = value;
        }

        /// <summary>
        /// Explicit implementation, so the agent ids are reachable only through an IGUIDListFilter
        /// reference and do not appear in GetOrderProperties.
        /// </summary>
        BLGUIDList IGUIDListFilter.Ids
        {
            get => agentIds;
            set => agentIds = value;
        }
    }
}
