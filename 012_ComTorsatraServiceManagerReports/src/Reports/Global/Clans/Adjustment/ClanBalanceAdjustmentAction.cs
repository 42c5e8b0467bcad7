/*
 * Report action for a single selected row that starts the clan balance adjustment flow, guarded by
 * the "Adjust clan balance" permission string.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment
{
    class ClanBalanceAdjustmentAction : SingleSelectionAction
    {
        protected override string Permission => "Adjust clan balance";

        public override string GetCaption() => "Clan balance adjustment";

        protected override void Execute(BLBase selectedObject)
        {
            // The cast requires the selection to implement IClanReport; any other BLBase throws
            // InvalidCastException before the logic is built.
            new ClanBalanceAdjustmentActionLogic((IClanReport)selectedObject).Call();
        }
    }
}
