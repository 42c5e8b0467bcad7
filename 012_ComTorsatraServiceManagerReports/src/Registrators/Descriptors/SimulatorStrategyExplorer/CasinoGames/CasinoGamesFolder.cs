/*
 * Builds the "Casino games" folder, whose only entry is the casino game session descriptor, by
 * passing the title and that descriptor to the ReportFolder base constructor.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.CasinoGames
{
    public class CasinoGamesFolder : ReportFolder
    {
        #region Constructors

        public CasinoGamesFolder() : base("Casino games",
                new Descriptors.SimulatorStrategyExplorer.CasinoGames.BotSlotMachineSessionForStrategyDescriptor()
            )
        {
        }

        #endregion
    }
}
