/*
 * A date-and-time version of the period filter that other filters extend with more fields; the
 * range lives in the base class's ReportPeriodRange and is shown as ReportPeriodWithTime, with its
 * first value taken from BLDateTimeRange.CreateDefaultRange.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters {

    [Serializable]
    [NoPaging]
    [ClassVersion("1.3")]
    internal class BLRepPeriodWithTimeFilter : BLBaseRepPeriodFilter<BLDateTimeRange> {

        protected BLRepPeriodWithTimeFilter(IServer server) : base(server) {
        }

        protected BLRepPeriodWithTimeFilter(SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) {
        }

        [DisplayText("Reporting period")]
        [FilterCategory]
        [DescriptionText("Global reporting period")]
        public virtual BLDateTimeRange ReportPeriodWithTime {
            get {
                return ReportPeriodRange;
            }
            set {
                ReportPeriodRange = value;
            }
        }

        protected override BLDateTimeRange CreateRange() {
            return BLDateTimeRange.CreateDefaultRange();
        }

        public override string[] GetOrderProperties() {
            return new string[] { "ReportPeriodWithTime" };
        }

        protected BLRepPeriodWithTimeFilter() {
        }
    }
}
