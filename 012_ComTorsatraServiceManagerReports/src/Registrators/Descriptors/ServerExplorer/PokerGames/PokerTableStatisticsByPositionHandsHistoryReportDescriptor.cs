namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <inheritdoc />
    public class PokerTableStatisticsByPositionHandsHistoryReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <inheritdoc />
        public override string Title => "Hands history";

        /// <inheritdoc />
        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_GAME_STATISTICS_HANDS_HISTORY;

        /// <inheritdoc />
        public override Type TargetObjectType => typeof(PokerGameStatisticsHandHistoryReport);

        /// <inheritdoc />
        public override Type FilterReportType => typeof(PokerGameStatisticsHandReportFilter);

        /// <inheritdoc />
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Table statistics by position hands history (Server Explorer)");

        /// <inheritdoc />
        public override Type DefaultActionType => typeof(ViewPokerGamesStatisticsHandHistoryAction);

        /// <inheritdoc />
        public override Type ReportContexType => typeof(BandedGridReportContext);

        /// <inheritdoc />
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ViewPokerGamesStatisticsHandHistoryAction(),
            new ActionSeparator(),
            new ViewTableHandChatHistoryAction(),
            new ActionSeparator(),
            new ViewCaptchaHistoryPokerHandAction(),
            new ActionSeparator(),
            new AwardPlayerMultiAction()
        };
    }
}
