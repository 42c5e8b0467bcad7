/*
 * Shows a requested report's FilterView as memo text, using RequestedReportFilterViewFormatter,
 * which gives the multi-line property summary built from the filter.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    internal class RequestedReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLRequestedReport>
    {
        public override void Configure()
        {
            WithProperty(requestedReport => requestedReport.FilterView).HasValueFormatter<RequestedReportFilterViewFormatter>().AsMemo();
        }
    }
}
