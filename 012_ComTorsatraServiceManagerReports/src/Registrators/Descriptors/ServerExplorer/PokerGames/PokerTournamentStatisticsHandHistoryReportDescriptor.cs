namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <inheritdoc />
    public class PokerTournamentStatisticsHandHistoryReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <inheritdoc />
        public override string Title => "Hands history";

        /// <inheritdoc />
        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_STATISTICS_HANDS_HISTORY;

        /// <inheritdoc />
        public override Type TargetObjectType => typeof(PokerTournamentStatisticsHandHistoryReport);

        /// <inheritdoc />
        public override Type FilterReportType => typeof(PokerTournamentStatisticsHandReportFilter);

        /// <inheritdoc />
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tournament statistics by buy-in tournaments hands history (Server Explorer)");

        /// <inheritdoc />
        public override Type DefaultActionType => typeof(ViewPokerTournamentStatisticsHandHistoryAction);

        /// <inheritdoc />
        public override Type ReportContexType => typeof(BandedGridReportContext);

        /// <inheritdoc />
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ViewPokerTournamentStatisticsHandHistoryAction(),
            new ActionSeparator(),
            new ViewPokerTournamentStatisticsHandChatHistoryAction(),
            new ActionSeparator(),
            new AwardPlayerMultiAction()
        };
    }
}
