/*
 * Contest status values in alphabetical order, numbered implicitly from Active at 0 to Scheduled
 * at 6, so inserting a member shifts the later ones.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    internal enum ContestStatus
    {
        Active,
        Completed,
        Deactivating,
        Incomplete,
        Paying,
        ReadyToPay,
        Scheduled
    }
}
