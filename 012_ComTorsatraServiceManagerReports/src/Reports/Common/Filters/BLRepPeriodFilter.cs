/*
 * A report filter whose one editable setting is a date range, kept in the base class's
 * ReportPeriodRange and shown as ReportPeriod; CreateRange supplies the starting value, a rolling
 * range for the current month.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using DateRange = Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters {
    [Serializable]
    [NoPaging]
    [ClassVersion("1.4")]
    internal class BLRepPeriodFilter : BLBaseRepPeriodFilter<BLDateRange> {

        public BLRepPeriodFilter(IServer server) : base(server) {
        }
        protected BLRepPeriodFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) {
        }

        protected override BLDateRange CreateRange() {
            return new BLDateRange(DateRange.RollingPeriodType.ThisMonth);
        }

        [DisplayText("Reporting period")]
        [FilterCategory]
        [DescriptionText("Global reporting period")]
        public BLDateRange ReportPeriod {
            get {
                return ReportPeriodRange;
            }
            set {
                ReportPeriodRange = value;
            }
        }

        /// <summary>
        /// Gives the property order for the filter editor; the string must stay equal to the
        /// ReportPeriod property name, because renaming the property does not update this text.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new string[] { "ReportPeriod" };
        }

        public BLRepPeriodFilter() {
        }
    }
}
