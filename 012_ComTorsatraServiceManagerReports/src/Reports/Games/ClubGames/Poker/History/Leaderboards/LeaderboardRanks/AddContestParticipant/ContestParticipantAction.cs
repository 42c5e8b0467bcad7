/*
 * Holds the rule that decides when participants may be added or edited for a contest.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
    internal abstract class ContestParticipantAction : SingleSelectionAction
    {
        /// <summary>
        /// Returns true only for an Incomplete contest whose type is not Unknown, CashDropV2, Hhb
        /// or Lottery. For example, Incomplete with Lottery gives false, and any status other than
        /// Incomplete gives false whatever the type.
        /// </summary>
        protected static bool CheckState(ContestStatus contestStatus, ContestType contestType)
        {
            return contestStatus == ContestStatus.Incomplete &&
                   contestType != ContestType.Unknown &&
                   contestType != ContestType.CashDropV2 &&
                   contestType != ContestType.Hhb &&
                   contestType != ContestType.Lottery;
        }
    }
}
