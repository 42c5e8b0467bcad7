/*
 * Single-selection action that starts a cash adjustment for the selected player. It is guarded by
 * a permission name and allowed only when that player is registered.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
  internal class AdjustmentCashAction : SingleSelectionAction
  {    
    public override string GetCaption()
    {
      return "Cash adjustment";
    }

    protected override string Permission { get { return "Make player cash adjustment (Player Explorer)"; } }
    protected override bool CheckState(BLBase selectedObject)
    {
      return UserHelper.IsPlayerRegistered((SummaryInfo.BLPlayerSummaryInfo)selectedObject);
    }

    protected override void Execute(BLBase selectedObject)
    {
      // The direct cast throws if the selection is not a player summary row. The server comes from
      // that row, not from a parameter.
      var selectedUserInfo = (SummaryInfo.BLPlayerSummaryInfo)selectedObject;
      new CashAdjustmentActionLogic(selectedUserInfo.Player, selectedUserInfo.Server).Call();
    }
  }
}
