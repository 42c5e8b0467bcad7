/*
 * Opens the detailed hand history for all poker hand rows in the current report view, positioned
 * by the first selected row's hand number.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class ViewDetailedHandHistory : BaseViewDetailedHandHistoryAction
    {
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // Reads the controller's first selected object and ignores the selectedObject
            // parameter.
            var report = (BLPokerHand)controller.FirstSelectedObject;

            DetailedHandHistoryService.ViewHandsFromReport(
                controller.CurrentReportContext.GetObjectsFromView().
                    Cast<BLPokerHand>().Select(pokerHand => pokerHand.HistoryHand),
                report.HandNumber,
                report.Server);
        }
    }
}
