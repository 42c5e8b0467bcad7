/*
 * Pairs a drop piece number with its drop status.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo
{
    internal class DropMoment
    {
        public int Piece { get; set; }
        public DropStatus Status { get; set; }
    }
}
