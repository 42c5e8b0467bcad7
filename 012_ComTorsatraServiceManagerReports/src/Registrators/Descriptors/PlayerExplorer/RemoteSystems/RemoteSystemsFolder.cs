/*
 * Groups the two remote-system descriptors under a "Remote systems" folder, with game sessions
 * before activity history. Both children are created once, when the folder is constructed.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.RemoteSystems
{
    public class RemoteSystemsFolder : ReportFolder
    {
        public RemoteSystemsFolder()
            : base("Remote systems", new ITreeConfigReportItem[]
            {
                new RemoteGameSessionForPlayerDescriptor(),
                new RemoteActivityHistorForPlayerDescriptor()
            }) { }
    }
}
