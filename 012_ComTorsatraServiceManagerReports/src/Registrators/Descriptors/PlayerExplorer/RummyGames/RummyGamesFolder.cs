/*
 * Puts the rummy tables descriptor under a "Rummy games" folder. Hand history is not listed here;
 * it is reached only through that descriptor's ReportTree.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.RummyGames
{
    public class RummyGamesFolder : ReportFolder
    {
        public RummyGamesFolder() : base("Rummy games",
            new ITreeConfigReportItem[]
            { 
                new PlayerRummyTableDescriptor() 
            }) { }
    }
}
