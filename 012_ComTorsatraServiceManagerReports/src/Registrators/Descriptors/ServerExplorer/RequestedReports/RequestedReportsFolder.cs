/*
 * Builds the "Requested reports" folder from the requested reports list followed by the statistics
 * descriptor.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RequestedReports
{
 public class RequestedReportsFolder : ReportFolder
 {
  public RequestedReportsFolder()
   : base("Requested reports",
    new RequestedReportsDescriptor(),
    new StatisticsDescriptor()) { }
 }
}
