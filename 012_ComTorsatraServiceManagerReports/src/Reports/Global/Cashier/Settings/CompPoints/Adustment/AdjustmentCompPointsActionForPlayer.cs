/*
 * Single-selection counterpart of the mass comp points adjustment, used from the player explorer
 * under its own permission. It is enabled only for a registered player and opens the adjustment
 * for that one player.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment
{
    internal class AdjustmentCompPointsActionForPlayer : ServiceManager.ReportsBase.SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "CP adjustment";
        }

        protected override string Permission => "Make comp points adjustment (Player Explorer)";

        protected override bool CheckState(BLBase selectedObject)
        {
            return UserHelper.IsPlayerRegistered((BLPlayerSummaryInfo)selectedObject);
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Takes the server from the selected object itself, because no server is passed in.
            new CompPointsAdjustmentActionLogic(((BLPlayerSummaryInfo)selectedObject).Player, selectedObject.Server).Call();
        }
    }
}
