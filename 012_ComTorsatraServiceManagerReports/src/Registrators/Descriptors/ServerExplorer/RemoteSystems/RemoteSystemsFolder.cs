/*
 * Builds the "Remote systems" folder from the five remote-system descriptors, passed to the
 * ReportFolder base constructor in the order written. Each new folder creates fresh descriptor
 * instances.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems
{
 public class RemoteSystemsFolder : ReportFolder
 {
  public RemoteSystemsFolder()
   : base("Remote systems",
    new RemoteSystemDescriptor(),
    new RemoteGamesDescriptor(),
    new RemoteGameSessionDescriptor(),
    new RemoteActivitySummaryDescriptor(),
    new RemoteActivityHistorDescriptor())
  { }
 }
}
