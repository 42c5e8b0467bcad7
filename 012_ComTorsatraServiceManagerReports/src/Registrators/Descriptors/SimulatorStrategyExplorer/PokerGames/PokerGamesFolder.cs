/*
 * Builds the "Poker games" folder holding one StrategyPokerTableDescriptor, passed with the title
 * to the ReportFolder base constructor.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.PokerGames
{
    public class PokerGamesFolder : ReportFolder
    {
        #region Constructors

        public PokerGamesFolder() : base("Poker games",
                new Descriptors.SimulatorStrategyExplorer.PokerGames.StrategyPokerTableDescriptor()
            )
        {
        }

        #endregion
    }
}
