/*
 * Builds the Player awards folder with the medals list followed by the awards list, both created
 * fresh each time the folder is constructed.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerAwards
{
    public class PlayerAwardsFolder : ReportFolder
    {
        #region ctor

        public PlayerAwardsFolder()
            : base("Player awards", new ITreeConfigReportItem[]
        {
            new MedalDescriptor(), 
            new PlayerAwardDescriptor()
        })
        {
        }

        #endregion
    }
}
