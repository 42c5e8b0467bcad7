/*
 * Holds one row of drop history: when the drop happened, how many players took part, the prizes
 * paid and the drop status.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo
{
    using System;

    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;

    internal class DropHistory
    {
        public DateTime Date { get; set; }
        public int Players { get; set; }
        public ContestTotalPaid Prizes { get; set; }
        public DropStatus Status { get; set; }
    }
}
