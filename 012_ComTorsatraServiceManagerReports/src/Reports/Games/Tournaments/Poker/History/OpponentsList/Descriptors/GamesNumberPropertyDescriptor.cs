/*
 * Shared base for the opponent-statistics column descriptors. It flags a row whose together-games
 * count is below MIN_GAMES_COUNT, counting a null count as zero. For such rows it supplies a fixed
 * warning description and a gray colour, and returns null otherwise so that subclasses can fall
 * back to their own formatting.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Descriptors
{
    class GamesNumberPropertyDescriptor<T> : ReportPropertyDescriptor<T, TournamentOpponentStatisticsReport>
    {
        /// <summary>
        /// True means too few games: with MIN_GAMES_COUNT at 20, 19 games gives true and 20 gives
        /// false.
        /// </summary>
        protected static bool CheckGamesNumber(TournamentOpponentStatisticsReport context) =>
            context.PlayerTogether.GamesNumber.GetValueOrDefault() < TournamentOpponentStatisticsReport.MIN_GAMES_COUNT;

        protected static string FormatGameNumberValueDescription(TournamentOpponentStatisticsReport context) =>
            CheckGamesNumber(context)
                ? GetGamesNumberDescription()
                : null;

        protected static string GetGamesNumberDescription() =>
            $"Not enough games (<{TournamentOpponentStatisticsReport.MIN_GAMES_COUNT}) to obtain relevant statistics";

        protected static Color? FormatGameColor(TournamentOpponentStatisticsReport context) =>
            CheckGamesNumber(context)
                ? (Color?)Color.Gray
                : null;
    }
}
