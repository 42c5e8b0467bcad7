/*
 * Action on one selected payout table list item. It opens the item for editing through the poker
 * payout logic, passing the item's server, structure type and id. CheckState returns the item's
 * Editable flag, and both methods cast the selection to BLPayoutTablesListItem.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.PayoutTables
{
    internal class EditPayoutTableAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit payout table";
        }

        protected override string Permission => "Edit poker payout table";

        protected override bool CheckState(BLBase selectedObject)
        {
            return ((BLPayoutTablesListItem)selectedObject).Editable;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var payoutTable = (BLPayoutTablesListItem)selectedObject;
            var payoutTableActionLogic = new PokerPayoutTableActionLogic(payoutTable.Server);
            payoutTableActionLogic.Edit(payoutTable.StructureTypeId, payoutTable.Guid);
        }
    }
}
