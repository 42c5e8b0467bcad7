/*
 * Describes the player's poker tournaments history report. It supplies load, row, filter and
 * permission metadata, a grouped action list and a default action. It shares its load method with
 * the sit'n'go history descriptor and is told apart by its row and filter types. The action array
 * and its objects are recreated each time ActionTree is read.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    public class TournamentPlayerHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Poker tournaments history";

        /// <summary>
        /// SitNGoPlayerHistoryDescriptor uses the same method id, and there BLSitNGoPlayerHistory
        /// and its filter take the place of the types below.
        /// </summary>
        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_PLAYERS_HISTORY;

        public override Type TargetObjectType => typeof(BLTournamentPlayerHistory);

        public override Type FilterReportType => typeof(BLTournamentPlayerHistoryFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker tournaments history (Player Explorer)");

        /// <summary>
        /// The actions follow the same sequence as in the sit'n'go list: history and chat, opening
        /// the tournament, unregistering, captcha, and ban or unban. The tournament-specific open,
        /// unregister, ban and unban types replace the sit'n'go ones. Separators are standalone
        /// entries placed in the array wherever a group break is wanted.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new ViewDetailedHandHistoryForTournamentPlayerHistoryAction(), 
                new ViewPokerTournamentChatHistoryAction(),
                new ActionSeparator(),
                new ActionSeparator(),
                new OpenTournamentAction(),
                new ActionSeparator(),
                new UnregisterTournamentPlayerForPlayerAction(),
                new ActionSeparator(),
                new AskCaptchaTournamentPlayerHistoryAction(),
                new ViewCaptchaHistoryTournamentPlayerHistoryAction(),
                new ActionSeparator(),
                new BanInTournamentAction(),
                new UnbanInTournamentAction()
            };

        /// <summary>
        /// This default is the first ActionTree entry, the same type SitNGoPlayerHistoryDescriptor
        /// uses.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForTournamentPlayerHistoryAction);
    }
}
