/*
 * Deletes one selected quick seat block after the user confirms in a question dialog that names
 * the block. The action is always enabled, and declining the dialog leaves the server untouched.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report
{
    internal class DeleteQuickSeatAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Delete quick seat";
        }

        protected override string Permission => "Delete quick seat";

        protected override ActionState CheckActionState(BLBase selectedObject)
        {
            return ActionState.Normal;
        }

        protected override void Execute(BLBase selectedObject)
        {
            QuickSeatBlockReport quickSeatBlockReport = (QuickSeatBlockReport)selectedObject;
            
            DialogService dialogService = new DialogService();
            bool dialogResult = dialogService.ShowQuestionMessage(
                $"Dow you want to delete quick seat '{quickSeatBlockReport.Name}'?\r\nThis action can not be reversed.");

            // Returns before the repository is built, so a cancelled dialog makes no server call.
            if(!dialogResult)
                return;
            
            // Uses the server the selected row came from and deletes the block by the row's Guid.
            QuickSeatRepository quickSeatRepository = new QuickSeatRepository(selectedObject.Server);
            quickSeatRepository.DeleteQuickSeatBlock(quickSeatBlockReport.Guid);
        }
        
    }
}
