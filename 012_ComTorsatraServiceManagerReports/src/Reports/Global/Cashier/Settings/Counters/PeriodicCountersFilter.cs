/*
 * Holds the choices for the periodic counters report and turns them into a TPeriodicCountersFilter
 * transport. Counter type and period type are list selectors bound to their dictionaries through
 * attributes on the backing fields. The date period defaults to the previous rolling week only
 * when the filter is built with a server. GetTransport copies the three choices into a new
 * transport and then passes it to InitFilter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Counters
{
    [Serializable]
    [Paging]
    [ClassVersion("1.44")]
    internal class PeriodicCountersFilter : BLGUIDListFilter
    {
        [DictionarySelector("DYID_COUNTER_PERIOD_TYPE", false)]
        private ListSelector periodType;

        [DictionarySelector("DYID_PERIODIC_COUNTER_TYPE", false)]
        private ListSelector counterType;

        public PeriodicCountersFilter()
        {
        }

        public PeriodicCountersFilter(IServer server) : base(server)
        {
            // Only this constructor sets DatePeriod; the parameterless and serialization
            // constructors do not set it in this class.
            DatePeriod = new BLDateTimeRange(BizLogic.DateRange.RollingPeriodType.PrevWeek);
        }

        protected PeriodicCountersFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod { get; set; }

        [FilterCategory]
        [DisplayText("Counter type")]
        public ListSelector CounterType
        {
            get { return counterType; }
            set { counterType = value; }
        }

        [FilterCategory]
        [DisplayText("Period type")]
        public ListSelector PeriodType
        {
            get { return periodType; }
            set { periodType = value; }
        }

        public override object GetTransport()
        {
            var transport = new TPeriodicCountersFilter
            {
                dateRange = DatePeriod.PrepareDateRange(false),
                counterTypes = CounterType.PrepareGUIDArray(),
                periodTypes = PeriodType.PrepareGUIDArray()
            };
            // InitFilter runs after the filter-specific fields are filled and receives the
            // finished transport object.
            InitFilter(transport);
            return transport;
        }

        public override string[] GetOrderProperties()
        {
            return new[] { "DatePeriod", "CounterType", "PeriodType" };
        }
    }
}
