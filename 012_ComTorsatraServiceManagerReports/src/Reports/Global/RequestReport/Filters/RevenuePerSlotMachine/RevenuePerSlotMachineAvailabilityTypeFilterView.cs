/*
 * Rebuilds the slot-machine availability filter from its transport view as three labelled values
 * for display. The constructor formats the period, the grouping and the faces once, and Properties
 * returns them in a fixed order.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerSlotMachine
{
    [ExcludeFromCodeCoverage]
    internal class RevenuePerSlotMachineAvailabilityTypeFilterView : BLBaseReportFilterView
    {
        private readonly string reportPeriod;

        private readonly string groupBy;

        private readonly (bool, IReadOnlyList<string>)? faces;

        public RevenuePerSlotMachineAvailabilityTypeFilterView(TRevenuePerSlotMachineAvailabilityTypeFilterView transport, IServer server) : base(transport,server)
        {
            reportPeriod = FormatDateRange(transport.reportingPeriod);
            // The flag becomes the same words that the grouping radio group shows.
            groupBy = transport.byWeeks ? "weeks" : "months";
            // The faces are formatted together with the allFaces flag.
            faces = FormatFaces(transport.faces, transport.allFaces);
        }

        /// <summary>
        /// A new list is built on each read.
        /// </summary>
        public override IReadOnlyList<(string Name, object Value)> Properties =>
            new List<(string, object)>
            {
                ("Reporting period", reportPeriod),
                ("Group By", groupBy),
                ("Face", faces)
            };
    }
}
