namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.UnpauseAll;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;
    using Com.Torsatra.ServiceManager.ReportsBase;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
    using Reports.Games.ClubGames.Common.ChatHistory;

    /// <inheritdoc />
    internal class PokerWindfallHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <inheritdoc />
        public override string Title => "Poker windfall history";

        /// <inheritdoc />
        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_WINDFALL_HISTORY;

        /// <inheritdoc />
        public override Type TargetObjectType => typeof(BLPokerWindfallHistory);

        /// <inheritdoc />
        public override Type FilterReportType => typeof(BLPokerWindfallHistoryFilter);

        /// <inheritdoc />
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker windfall history (Server Explorer)");

        /// <inheritdoc />
        public override Type DefaultActionType => typeof(OpenExplorerAction);

        /// <inheritdoc />
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new OpenPokerWindfallSettingsAction(),
            new ActionSeparator(),
            new SendChatMessageTournamentAction("Send message to windfall tables chat (Server Explorer)"),
            new ViewPokerTournamentChatHistoryAction(),
            new ActionSeparator(),
            new PauseTournamentAction("Pause windfall", "Pause windfall"),
            new UnpauseTournamentAction("Continue windfall", "Unpause windfall"),
            new PauseSelectedTournamentsAction("Pause selected poker windfalls"),
            new UnpauseSelectedTournamentsAction("Unpause selected poker windfalls"),
            new PauseAllTournamentsAction(),
            new UnpauseAllTournamentsAction(),
            new ActionSeparator(),
            new CancelTournamentAction("Cancel poker windfall", "Cancel windfall"),
            new DistributePrizesAction()
        };
    }
}
