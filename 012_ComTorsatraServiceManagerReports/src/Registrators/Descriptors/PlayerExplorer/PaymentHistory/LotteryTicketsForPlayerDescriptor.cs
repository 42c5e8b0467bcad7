/*
 * Describes a player's lottery tickets: BLLotteryTickets rows loaded with GET_LOTTERY_TICKETS
 * under a BLLotteryTicketsReportForPlayerFilter. It appears as the child report of
 * ContestForPlayerDescriptor, beneath contests.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LotteryTickets;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PaymentHistory
{
    public class LotteryTicketsForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Lottery tickets";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_LOTTERY_TICKETS;

        /// <summary>
        /// The target and loading types come from the poker leaderboards history namespace, which
        /// ContestForPlayerDescriptor also draws on, while the filter is the player-specific
        /// variant.
        /// </summary>
        public override Type TargetObjectType => typeof(BLLotteryTickets);

        public override Type FilterReportType => typeof(BLLotteryTicketsReportForPlayerFilter);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Player lottery tickets (Player Explorer)");

        #endregion
    }
}
