/*
 * Opens the tournament chat window from a tournament player row, with that player's nickname
 * preselected. The tournament details come from the controller's root object, which must be a
 * tournament history.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class ViewTournamentChatHistoryForTournamentPlayerAction : BaseViewPokerChatHistoryAction
    {
        protected override void Execute(BLBase selectedObject, ReportsBase.IController controller)
        {
            var editor = (ITournamentHistory)controller.GetRootObject();
            var tournamentPlayerObj = (BLBaseTournamentPlayers)selectedObject;

            new TournamentChatHistoryActionLogic(editor).CallWithSelectedNickname(tournamentPlayerObj.Nickname);
        }

        /// <summary>
        /// Does nothing; only the controller overload opens the window.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            // ignored
        }
    }
}
