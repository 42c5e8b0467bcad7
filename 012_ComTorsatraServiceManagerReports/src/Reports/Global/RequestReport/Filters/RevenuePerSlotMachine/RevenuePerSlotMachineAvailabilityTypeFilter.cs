/*
 * Holds the criteria for a revenue-per-slot-machine availability report: a date-time period,
 * weekly or monthly grouping, and faces. The constructor sets the defaults: a new empty range,
 * grouping by weeks, and a face filter for the server. CreateTransport copies these into the
 * transport filter. GetOrderProperties fixes the order in which they are listed.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Diagnostics.CodeAnalysis;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerSlotMachine
{
    [ExcludeFromCodeCoverage]
    internal class RevenuePerSlotMachineAvailabilityTypeFilter : BLBaseRequestReportFilter
    {
        public RevenuePerSlotMachineAvailabilityTypeFilter(IServer server) : base(server)
        {
            ReportPeriod = new BLDateTimeRange();
            // Weeks is the default, which matches radio index 0 in RevenuePerSlotMachineControl.
            ByWeeks = true;
            Face = new FaceFilter(server);
        }

        public BLDateTimeRange ReportPeriod { get; set; }

        public bool ByWeeks { get; set; }

        public FaceFilter Face { get; set; }

        public override TReportFilter CreateTransport()
        {
            return new TRevenuePerSlotMachineAvailabilityTypeFilter
            {
                reportingPeriod = TLConverter.PrepareDateRange(ReportPeriod),
                faces = TLConverter.PrepareNetworkNamesArray(Face),
                byWeeks = ByWeeks
            };
        }

        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                nameof(ReportPeriod),
                nameof(ByWeeks),
                nameof(Face)
            };
        }
    }
}
