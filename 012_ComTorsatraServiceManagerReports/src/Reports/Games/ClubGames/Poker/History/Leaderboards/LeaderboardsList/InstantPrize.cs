/*
 * Bundles the amount paid in instant prizes with the number of prizes given, their total limit and
 * the contest status. Values passes through ContestTotalPaid.Values, so the object can be summed
 * as an ISummableValuesContainer.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;

    internal class InstantPrize : ISummableValuesContainer
    {
        public InstantPrize(ContestTotalPaid contestTotalPaid, int instantPrizesCount, int instantPrizesCountTotalLimit, ContestStatus contestStatus)
        {
            this.ContestTotalPaid = contestTotalPaid;
            this.InstantPrizesCount = instantPrizesCount;
            this.InstantPrizesCountTotalLimit = instantPrizesCountTotalLimit;
            this.ContestStatus = contestStatus;
        }

        public ContestStatus ContestStatus { get; }

        public int InstantPrizesCount { get; }

        public int InstantPrizesCountTotalLimit { get; }
        
        public ContestTotalPaid ContestTotalPaid { get; }

        /// <summary>
        /// Read from ContestTotalPaid on every access; a null ContestTotalPaid throws here.
        /// </summary>
        public IReadOnlyList<ISummableValue> Values => ContestTotalPaid.Values;
    }
}
