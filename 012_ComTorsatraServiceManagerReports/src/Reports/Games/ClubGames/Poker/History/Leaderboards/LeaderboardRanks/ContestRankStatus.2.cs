/*
 * Rank status values, implicitly numbered: Excluded 0, Paid 1, Unpaid 2.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    public enum ContestRankStatus
    {
        Excluded,
        Paid,
        Unpaid
    }
}
