/*
 * Drop status values, implicitly numbered: Left 0, Missed 1, Paid 2.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo
{
    internal enum DropStatus
    {
        Left,
        Missed,
        Paid
    }
}
