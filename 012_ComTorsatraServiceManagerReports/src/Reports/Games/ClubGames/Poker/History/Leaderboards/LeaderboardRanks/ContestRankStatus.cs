/*
 * Defines the local rank statuses of a participant and maps each one to its server GUID.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    /// <summary>
    /// Excluded is the zero value, so an uninitialized status reads as Excluded.
    /// </summary>
    internal enum ContestRankStatus
    {
        Excluded = 0,
        Paid,
        Unpaid,
    }

    /// <summary>
    /// All three statuses map to the GUIDs in the given server constants, which CreateEnum uses to
    /// decode transport values.
    /// </summary>
    internal class ContestRankStatusEnumConverter : GuidEnumConverter<ContestRankStatus>
    {
        public ContestRankStatusEnumConverter(ServerConstants.ContestRankStatusIds contestRankStatusIds) : base(
            new Dictionary<ContestRankStatus, BLBaseGUID>
            {
                {ContestRankStatus.Excluded, contestRankStatusIds.Excluded},
                {ContestRankStatus.Paid, contestRankStatusIds.Paid},
                {ContestRankStatus.Unpaid, contestRankStatusIds.Unpaid},
            })
        {
        }
    }
}
