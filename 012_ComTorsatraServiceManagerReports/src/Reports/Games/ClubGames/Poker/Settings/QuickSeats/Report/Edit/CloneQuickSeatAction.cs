/*
 * Clones the selected quick seat block by handing its Guid and CategoryId to the shared action
 * logic. That logic is built against the row's own server, opens the category editor for that
 * category and starts the clone there.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report.Edit
{
    internal class CloneQuickSeatAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Clone quick seat";
        }

        protected override string Permission => "Clone quick seat";

        protected override void Execute(BLBase selectedObject)
        {
            QuickSeatBlockReport quickSeatBlockReport = (QuickSeatBlockReport)selectedObject;

            QuickSeatsCategoryActionLogic logic = new QuickSeatsCategoryActionLogic(quickSeatBlockReport.Server);
            logic.Clone(quickSeatBlockReport.Guid, quickSeatBlockReport.CategoryId);
        }
    }
}
