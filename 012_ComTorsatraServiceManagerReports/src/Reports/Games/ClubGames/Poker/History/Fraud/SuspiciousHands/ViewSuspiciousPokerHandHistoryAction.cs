/*
 * Opens the detailed hand history for the selected suspicious hand. It casts the selected row to
 * SuspiciousPokerHandReport and passes its GameSessionId and Server to DetailedHandHistoryService.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
    class ViewSuspiciousPokerHandHistoryAction : BaseViewDetailedHandHistoryAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            var suspiciousPokerHand = (SuspiciousPokerHandReport)selectedObject;
            DetailedHandHistoryService.ViewPlayerHandHistory(suspiciousPokerHand.GameSessionId, suspiciousPokerHand.Server);
        }
    }
}
