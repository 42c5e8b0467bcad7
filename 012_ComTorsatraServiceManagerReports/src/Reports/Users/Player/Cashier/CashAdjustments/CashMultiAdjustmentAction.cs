/*
 * Mass cash adjustment action for selected player summary rows. It matches the bonus mass action
 * but starts CashAdjustmentActionLogic under its own permission name.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
  internal class CashMultiAdjustmentAction : MultiSelectionReportAction
  {
    public override string GetCaption()
    {
      return "Cash adjustment";
    }

    protected override string Permission { get { return "Make mass player cash adjustment"; } }

    protected override void Execute(System.Collections.Generic.IList<BLBase> selectedObjects, IServer server)
    {
      // Every selected item must be a BLPlayerSummaryInfo or the cast throws. The players are
      // copied into a list before the logic runs.
      new CashAdjustmentActionLogic(
        selectedObjects.Cast<SummaryInfo.BLPlayerSummaryInfo>().Select(info => info.Player).ToList(), server).Call();
    }

    protected override bool CheckState(System.Collections.Generic.IList<BLBase> selectedObjects)
    {
      return selectedObjects.Cast<SummaryInfo.BLPlayerSummaryInfo>().All(UserHelper.IsPlayerRegistered);
    }
  }
}
