/*
 * Gives report filters a single date-range property backed by the generic period base. Date reads
 * and writes the base's ReportPeriodRange, and CreateRange returns a BLDateTimeRange, which fixes
 * the range type. The paging subclass is the concrete form and differs by its paging attribute and
 * its one-entry property order.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    internal abstract class BLDateFilter : BLBaseRepPeriodFilter<BLDateTimeRange>
    {
        protected BLDateFilter(IServer server) : base(server) { }
        protected BLDateFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLDateFilter() { }

        [DescriptionText("Date")]
        [DisplayText("Date")]
        [FilterCategory()]
        public BLDateTimeRange Date
        {
            // Date has no storage of its own, so setting it replaces the base's range.
            get { return ReportPeriodRange; }
            set { ReportPeriodRange = value; }
        }

        protected override BLDateTimeRange CreateRange()
        {
            // Returns a new, default-constructed range on each call, with nothing carried over
            // from an existing one.
            return new BLDateTimeRange();
        }
    }

    /// <summary>
    /// This variant adds paging.
    /// </summary>
    [PagingAttribute()]
    [ClassVersion("1.3")]
    [Serializable()]
    internal class BLDateWithPagingFilter : BLDateFilter
    {
        protected BLDateWithPagingFilter(IServer server) : base(server) { }
        protected BLDateWithPagingFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLDateWithPagingFilter() { }

        public override string[] GetOrderProperties()
        {
            // Date is the only property listed.
            return new string[] { "Date" };
        }
    }
}
