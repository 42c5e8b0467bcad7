/*
 * Contract that appends a formatted contest total paid row to a caller-supplied StringBuilder,
 * given an IServer.
 */
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards
{
    internal interface IContestTotalPaidRowFormatter
    {
        void Format(ContestTotalPaidRow contestTotalPaid, IServer server, StringBuilder builder);
    }
}
