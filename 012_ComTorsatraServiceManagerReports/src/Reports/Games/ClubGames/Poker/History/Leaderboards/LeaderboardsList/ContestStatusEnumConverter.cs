using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;

    /// <inheritdoc />
    internal class ContestStatusEnumConverter : GuidEnumConverter<ContestStatus>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContestStatusEnumConverter"/> class.
        /// </summary>
        public ContestStatusEnumConverter(ServerConstants.ContestStatusIds contestStatuses) : base(new Dictionary<ContestStatus, BLBaseGUID>
        {
            { ContestStatus.Deactivating, contestStatuses.Deactivating },
            { ContestStatus.Paying,contestStatuses.Paying },
            { ContestStatus.ReadyToPay, contestStatuses.ReadyToPay },
            { ContestStatus.Completed,contestStatuses.Completed},
            { ContestStatus.Active, contestStatuses.Active},
        })
        {
        }
    }
}
