/*
 * Formats a comp points earnings filter view into a period, a decimal range and the faces when
 * constructed, and Properties returns them under fixed labels in that order.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.CompPointsEarnings
{
    /// <summary>
    /// Read-only list of the comp points earnings filter a report was requested with.
    /// </summary>
    internal class BLCompPointsEarningsFilterView : BLBaseReportFilterView
    {
        private readonly string reportingPeriod;
        private readonly string comppoints;
        private readonly (bool, IReadOnlyList<string>)? faces;

        public BLCompPointsEarningsFilterView(TCompPointsEarningsFilterView transport, IServer server) : base(transport, server)
        {
            reportingPeriod = FormatDateRange(transport.reportingPeriod);
            // Comp points arrive as a decimal range, unlike the date range above, so they get
            // their own range formatter.
            comppoints = FormatDecimalRange(transport.comppoints);
            faces = FormatFaces(transport.faces, transport.allFaces);
        }

        public override IReadOnlyList<(string, object)> Properties =>
            new List<(string, object)>
            {
                ("Reporting period", reportingPeriod),
                ("Comp points", comppoints),
                ("Face", faces),
            };
    }
}
