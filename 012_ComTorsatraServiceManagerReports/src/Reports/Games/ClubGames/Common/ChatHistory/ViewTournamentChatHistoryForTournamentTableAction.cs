/*
 * Opens the tournament chat window from a tournament table row, with that table's name
 * preselected. The tournament id, type, name and server are read from the controller's root
 * tournament history.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class ViewTournamentChatHistoryForTournamentTableAction : BaseViewPokerChatHistoryAction
    {
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var editor = (ITournamentHistory)controller.GetRootObject();
            var hand = (BLBasePokerTournamentTable)selectedObject;
            
            new TournamentChatHistoryActionLogic(editor).CallWithSelectedTableName(hand.TableName);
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
