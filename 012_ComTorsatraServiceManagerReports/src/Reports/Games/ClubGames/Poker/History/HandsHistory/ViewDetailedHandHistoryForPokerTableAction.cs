/*
 * Offers detailed hand history for a poker table from a table history report. The action is
 * enabled only when Hands.Showlink is set, and it opens the table's hands by Guid and server,
 * limited to the date period of the current filter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class ViewDetailedHandHistoryForPokerTableAction : BaseViewDetailedHandHistoryAction
    {
        protected override bool CheckState(BLBase selectedObject) => ((PokerTableGroupHistoryReport)selectedObject).Hands.Showlink;

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // The current filter must be a PokerHistoryForServerReportFilter, or this cast throws.
            // Its DatePeriod bounds the hands shown.
            var filter = (PokerHistoryForServerReportFilter)controller.CurrentReportContext.CurrentFilter;

            DetailedHandHistoryService.ViewTableHandHistory(selectedObject.Guid, filter.DatePeriod, selectedObject.Server);
        }
    }
}
