/*
 * Describes the player's poker sit'n'go history report. It supplies load, row, filter and
 * permission metadata, plus an action list grouped like the windfall and tournament history
 * descriptors. Its default action is the detailed hand history view. No state is held, and each
 * property read creates new objects.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    public class SitNGoPlayerHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Poker sit'n'go history";

        /// <summary>
        /// TournamentPlayerHistoryDescriptor returns this same method id. The two descriptors
        /// differ here only in their target and filter types, their titles and permissions, and
        /// their action lists.
        /// </summary>
        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_PLAYERS_HISTORY;

        /// <summary>
        /// BLSitNGoPlayerHistory is the row type. Paired with the filter type below, it is what
        /// sets this report apart from the tournament history that shares the method id.
        /// </summary>
        public override Type TargetObjectType => typeof(BLSitNGoPlayerHistory);

        public override Type FilterReportType => typeof(BLSitNGoPlayerHistoryFilter);

        public override PermissionsInfo PermissionsInfo =>
            new PermissionsInfo("Poker sit'n'go history (Player Explorer)");

        /// <summary>
        /// Separators split the actions into six groups: hand and chat history, opening the
        /// sit'n'go, unregistering, captcha, and ban or unban. The view-hand-history, chat and
        /// captcha actions are the same types used by TournamentPlayerHistoryDescriptor.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new ViewDetailedHandHistoryForTournamentPlayerHistoryAction(), 
                new ViewPokerTournamentChatHistoryAction(),
                new ActionSeparator(),
                new OpenSitNGoAction(), 
                new ActionSeparator(),
                new UnregisterSitNGoPlayerForPlayerAction(),
                new ActionSeparator(),
                new AskCaptchaTournamentPlayerHistoryAction(),
                new ViewCaptchaHistoryTournamentPlayerHistoryAction(),
                new ActionSeparator(),
                new BanInSitNGoAction(),
                new UnbanInSitNGoAction()
            };

        /// <summary>
        /// This matches the first ActionTree entry and the default of the tournament history
        /// descriptor. Changing it here affects only the sit'n'go report.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForTournamentPlayerHistoryAction);
    }
}
