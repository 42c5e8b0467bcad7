/*
 * Action that starts a bonus adjustment for the selected player summary rows. It is gated by a
 * permission name and by a check that each selected player is registered.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
  internal class BonusMultiAdjustmentAction : MultiSelectionReportAction
  {
    public override string GetCaption()
    {
      return "BM adjustment";
    }

    protected override string Permission
    {
      get { return "Make mass BM adjustment"; }
    }

    protected override void Execute(System.Collections.Generic.IList<BLBase> selectedObjects, IServer server)
    {
      // Cast throws InvalidCastException if any selected item is not a BLPlayerSummaryInfo. ToList
      // fixes the player list before the logic runs.
      new BonusAdjustmentActionLogic(
        selectedObjects.Cast<SummaryInfo.BLPlayerSummaryInfo>().Select(info => info.Player).ToList(), server).Call();
    }
    
    protected override bool CheckState(System.Collections.Generic.IList<BLBase> selectedObjects)
    {
      // All returns true for an empty selection.
      return selectedObjects.Cast<SummaryInfo.BLPlayerSummaryInfo>().All(UserHelper.IsPlayerRegistered);
    }
  }
}
