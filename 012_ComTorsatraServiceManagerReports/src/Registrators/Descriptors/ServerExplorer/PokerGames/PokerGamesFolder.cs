/*
 * Builds the "Poker games" folder in one constructor chain: the base ReportFolder receives the
 * folder name and then its children in argument order. Two nested ReportFolders come first,
 * "Settings" with 17 descriptors and "Stats and Fraud" with 6, followed by 8 descriptors at the
 * top level. Each descriptor and subfolder is created once, when the folder is constructed.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PokerGamesFolder : ReportFolder
    {
        /// <summary>
        /// The hand-history descriptors are not listed here; they hang off
        /// PokerTablesHistoryDescriptor, PokerBoostPoolsHistoryDescriptor and
        /// PokerGameStatisticsReportDescriptor through ReportTree. To add a report, insert a new
        /// instance at the wanted place in the argument list. The constructor body is empty because
        /// the base constructor receives everything.
        /// </summary>
        public PokerGamesFolder()
            : base("Poker games", 
                new ReportFolder("Settings", 
                    new PokerTableDescriptor(), 
                    new PokerBoostPoolDescriptor(), 
                    new PokerPrivateTableSettingsDescriptor(),
                    new RakeStructureDescriptor(),
                    new SitNGoDescriptor(),
                    new TournamentsDescriptor(),
                    new LivePokerTournamentDescriptor(),
                    new PokerWindfallSettingsDescriptor(),
                    new PokerLevelsStructuresDescriptor(),
                    new PayoutTablesDescriptor(),
                    new PokerTournamentSeriesInfoDescriptor(),
                    new TournamentTicketDescriptor(),
                    new PokerTimeoutsSettingsDescriptor(),
                    new PlayLimitsDescriptor(),
                    new GameClientAppearanceDescriptor(),
                    new QuickSeatBlockReportDescriptor(),
                    new PseudonymsDescriptor()
                ),
                new ReportFolder("Stats and Fraud",
                    new PokerGameStatisticsReportDescriptor(),
                    new PokerTableStatisticsByPositionReportDescriptor(),
                    new PokerTournamentStatisticsReportDescriptor(), 
                    new TournamentOpponentStatisticsDescriptor(),
                    new SuspiciousPokerGameSessionDescriptor(),
                    new SuspiciousPokerHandDescriptor()
                ),
                new PokerTableSessionsDescriptor(),
                new PokerBoostPoolSessionsDescriptor(),
                new PokerTablesHistoryDescriptor(),
                new PokerBoostPoolsHistoryDescriptor(),
                new SitNGoHistoryDescriptor(),
                new TournamentHistoryDescriptor(),
                new PokerWindfallHistoryDescriptor(),   
                new PlayerNotesDescriptor()
            )
        {}
    }
}
