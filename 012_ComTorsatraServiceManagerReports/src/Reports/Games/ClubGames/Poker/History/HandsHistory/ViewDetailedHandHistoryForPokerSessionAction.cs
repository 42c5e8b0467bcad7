/*
 * Offers a player's detailed hand history from a poker session report. The action is enabled only
 * when the session's Hands.Showlink is set, and it opens the history by the selected object's Guid
 * and server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class ViewDetailedHandHistoryForPokerSessionAction : BaseViewDetailedHandHistoryAction
    {
        /// <summary>
        /// The selected object must be a PokerGroupGameSessionReport, or this cast throws.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject) => ((PokerGroupGameSessionReport)selectedObject).Hands.Showlink;

        protected override void Execute(BLBase selectedObject)
        {
            DetailedHandHistoryService.ViewPlayerHandHistory(selectedObject.Guid, selectedObject.Server);
        }
    }
}
