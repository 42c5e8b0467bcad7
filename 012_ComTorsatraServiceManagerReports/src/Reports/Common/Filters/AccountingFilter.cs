/*
 * Serves as the abstract base for accounting filters whose reporting period is a coarsened
 * date-time range. The server constructor and the deserializing constructor both attach the
 * server's accounting coarsening config to that range. The parameterless constructor does not.
 */
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Base class for Player, Admin, Operator and Group (not user ACCESS group) accounting reports.
    /// </summary>
    internal abstract class AccountingFilter : BLBaseRepPeriodFilter<CoarsenedDateTimeRange>
    {
        protected AccountingFilter()
        {
        }

        protected AccountingFilter(IServer server) : base(server)
        {
            // The base(server) constructor has already run CreateRange, so ReportPeriodRange is
            // not null when its Config is set here.
            ReportPeriodRange.Config = SessionDataCache.Instance[server].AccCoarseningConfig;
        }

        protected AccountingFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
            // No server argument exists on this path, so the cache is indexed by the Server
            // property.
            ReportPeriodRange.Config = SessionDataCache.Instance[Server].AccCoarseningConfig;
        }

        protected override CoarsenedDateTimeRange CreateRange()
        {
            return new CoarsenedDateTimeRange(BLDateTimeRange.CreateDefaultRange());
        }

        [DisplayText("Reporting period")]
        [FilterCategory]
        [DescriptionText("Global reporting period")]
        public virtual CoarsenedDateTimeRange ReportPeriodWithTime
        {
            get { return ReportPeriodRange; }
            // The value is routed through ReportPeriodRange, whose setter marks the filter as
            // changed.
            set { ReportPeriodRange = value; }
        }
    }
}
