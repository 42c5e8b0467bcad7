/*
 * Opens detailed hand history for a bot poker hand report. Every row in the current view is cast
 * to BLBotPokerHand and its HistoryHand is passed on as the hand list. The first selected row's
 * hand number and server choose where viewing starts.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class ViewDetailedHandHistoryForBotAction : BaseViewDetailedHandHistoryAction
    {
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // The controller's first selected object is used here rather than the selectedObject
            // parameter.
            var selectedReport = (BLBotPokerHand)controller.FirstSelectedObject;

            DetailedHandHistoryService.ViewHandsFromReport(
                controller.CurrentReportContext.GetObjectsFromView().Cast<BLBotPokerHand>()
                          .Select(report => report.HistoryHand),
                selectedReport.HandNumber,
                selectedReport.Server);
        }
    }
}
