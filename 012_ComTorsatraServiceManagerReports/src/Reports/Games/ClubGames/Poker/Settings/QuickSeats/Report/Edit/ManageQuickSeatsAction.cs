/*
 * Opens the category editor for the selected block in edit mode by handing its Guid and CategoryId
 * to the shared action logic. That logic is built against the row's own server, so the editor
 * works on the same data the report row came from.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report.Edit
{
    public class ManageQuickSeatsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Manage quick seats";
        }

        protected override string Permission => "Manage quick seats";

        protected override void Execute(BLBase selectedObject)
        {
            QuickSeatBlockReport quickSeatBlockReport = (QuickSeatBlockReport)selectedObject;

            QuickSeatsCategoryActionLogic logic = new QuickSeatsCategoryActionLogic(quickSeatBlockReport.Server);
            logic.Edit(quickSeatBlockReport.Guid, quickSeatBlockReport.CategoryId);
        }
    }
}
