/*
 * Builds the "Poker games" folder of the player tree entirely in its constructor. A nested "Stats
 * and Fraud" folder holds seven statistics and fraud descriptors, and eight more descriptors
 * follow at the top level.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

    public class PokerGamesFolder : ReportFolder
    {
        /// <summary>
        /// The whole tree is created once per PokerGamesFolder instance. Array order gives the
        /// order of child items, so to move a report, reorder it within these arrays. The inner
        /// ReportFolder is a plain ReportFolder, not a subclass.
        /// </summary>
        public PokerGamesFolder() : base(
            "Poker games",
            new ITreeConfigReportItem[]
            {
                new ReportFolder(
                    "Stats and Fraud",
                    new ITreeConfigReportItem[]
                    {
                        new PlayerPokerGameStatisticsReportDescriptor(),
                        new PlayerPokerTableStatisticsByPositionReportDescriptor(),
                        new PlayerPokerTournamentStatisticsReportDescriptor(),
                        new PlayerOpponentStatisticsDescriptor(),
                        new TournamentOpponentStatisticsDescriptor(),
                        new PlayerSuspiciousPokerGameSessionDescriptor(),
                        new PlayerSuspiciousPokerHandDescriptor()
                    }
                ),
                new PlayerPokerRealTableSessionsDescriptor(),
                new ClanGameSessionsDescriptor(),
                new PlayerBoostPoolSessionsDescriptor(),
                new SitNGoPlayerHistoryDescriptor(),
                new TournamentPlayerHistoryDescriptor(),
                new PokerWindfallHistoryDescriptor(),
                new PlayerNotesForPlayerDescriptor(),
                new TournamentTicketPlayerDescriptor()
            })
        {
        }
    }
}
