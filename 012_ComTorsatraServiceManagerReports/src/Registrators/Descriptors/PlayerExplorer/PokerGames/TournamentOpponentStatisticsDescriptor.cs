/*
 * Describes the player's tournament opponents list. It is the only descriptor here that overrides
 * ListType, and it does so with a context-filtered view list. It pairs that list with its own
 * report context and a single drill-down to OpponentTournamentDescriptor. Load, row, filter and
 * permission metadata are fixed values.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Lists;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <summary>
    /// This is internal, so it can only be created from within the assembly.
    /// </summary>
    internal class TournamentOpponentStatisticsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Opponents list (tournaments)";

        /// <summary>
        /// The list class differs from the others in this folder, none of which override ListType.
        /// </summary>
        public override Type ListType => typeof(BLContextFilteredViewList);

        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_TOURNAMENT_OPPONENT_STATISTICS;

        public override Type TargetObjectType => typeof(PlayerTournamentOpponentStatisticsReport);

        public override Type FilterReportType => typeof(PlayerTournamentOpponentStatisticsFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Opponents list (tournaments) (Player Explorer)");

        /// <summary>
        /// OpponentsListReportContext supplies the display context for opponent rows.
        /// </summary>
        public override Type ReportContexType => typeof(OpponentsListReportContext);

        /// <summary>
        /// Unlike its siblings, this builds a List rather than an array. A new list is still
        /// created on each read, so changes a caller makes to it do not persist.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree =>
         new List<ITreeConfigReportItem>
            {
                new OpponentTournamentDescriptor()
            };
    }
}
