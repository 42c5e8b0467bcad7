/*
 * Action on one selected payout table list item. It casts the selection to BLPayoutTablesListItem
 * and opens the table for viewing through ViewPokerPayoutTableActionLogic, using the item's
 * server, structure type and id.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.PayoutTables
{
    internal class ViewPayoutTableAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View payout table";
        }

        protected override string Permission => "View poker payout table";

        protected override void Execute(BLBase selectedObject)
        {
            var payoutTable = (BLPayoutTablesListItem)selectedObject;
            var viewPayoutTableActionLogic = new ViewPokerPayoutTableActionLogic(payoutTable.Server);
            viewPayoutTableActionLogic.Call(payoutTable.StructureTypeId, payoutTable.Guid);
        }
    }
}
