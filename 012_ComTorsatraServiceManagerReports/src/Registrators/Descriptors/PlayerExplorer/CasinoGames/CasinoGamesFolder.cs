/*
 * Builds the "Casino games" folder, which holds only GameSessionForPlayerDescriptor; game rounds
 * sit beneath it through that descriptor's ReportTree.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.CasinoGames
{
    public class CasinoGamesFolder : ReportFolder
    {
        #region Constructors

        public CasinoGamesFolder() : base("Casino games", new GameSessionForPlayerDescriptor())
        {

        }

        #endregion
    }
}
