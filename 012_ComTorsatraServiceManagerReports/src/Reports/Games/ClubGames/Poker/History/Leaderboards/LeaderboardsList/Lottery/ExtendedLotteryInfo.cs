using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
    /// <summary>
    /// A lottery contest as the server sends it for the lottery view; it carries the same contest
    /// data as a row of the contests list.
    /// </summary>
    internal class ExtendedLotteryInfo : ContestReport
    {
        protected ExtendedLotteryInfo()
        {
        }

        protected ExtendedLotteryInfo(TContest transport, IServer server)
            : base(transport, server)
        {
        }
    }
}
