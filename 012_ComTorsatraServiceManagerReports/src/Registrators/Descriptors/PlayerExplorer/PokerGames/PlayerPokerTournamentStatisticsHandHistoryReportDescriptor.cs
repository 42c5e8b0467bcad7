/*
 * Describes the hands-history level that sits under the player's tournament-history descriptor. It
 * names the load method, the row and filter types, a permission label and a banded grid context.
 * It also sets the default action and the action list for a selected row. Nothing is cached, and
 * both the permission object and the action array are rebuilt whenever they are read.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;

    public class PlayerPokerTournamentStatisticsHandHistoryReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Hands history";

        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_STATISTICS_HANDS_HISTORY;

        public override Type TargetObjectType => typeof(PokerTournamentStatisticsHandHistoryReport);

        public override Type FilterReportType => typeof(PlayerPokerTournamentStatisticsHandReportFilter);
        /// <summary>
        /// The label is the only argument to PermissionsInfo and is created on each read. Renaming
        /// the text yields a different label string.
        /// </summary>
        public override PermissionsInfo PermissionsInfo =>
            new PermissionsInfo("Tournament statistics by buy-in tournaments hands history (Player Explorer)");

        /// <summary>
        /// This is the same type as the first entry in ActionTree. Keep the two in step when
        /// changing either one.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewPokerTournamentStatisticsHandHistoryAction);

        /// <summary>
        /// Rows are shown through BandedGridReportContext, the same context the parent
        /// tournament-history descriptor returns.
        /// </summary>
        public override Type ReportContexType => typeof(BandedGridReportContext);

        /// <summary>
        /// Two ActionSeparator entries split the array into three groups: viewing hand history,
        /// viewing chat history, and the award action. Each read creates new action instances.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new ViewPokerTournamentStatisticsHandHistoryAction(),
                new ActionSeparator(),
                new ViewPokerTournamentStatisticsHandChatHistoryAction(),
                new ActionSeparator(),
                new AwardPlayerMultiAction()
            };
    }
}
