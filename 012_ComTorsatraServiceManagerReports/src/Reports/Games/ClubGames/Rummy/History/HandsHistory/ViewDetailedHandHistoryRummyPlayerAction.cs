/*
 * Opens the detailed hand history for a player's rummy hand, passing along the hands visible in
 * the current report view.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
  internal class ViewDetailedHandHistoryRummyPlayerAction : BaseViewDetailedHandHistoryAction
  {
    protected override void Execute(BLBase selectedObject, IController controller)
    {
      // Reads the controller's first selection rather than the selectedObject argument.
      BLPlayerRummyHand firstSelectedObject = (BLPlayerRummyHand) controller.FirstSelectedObject;
      // Cast throws if any row in the view is not a BLPlayerRummyHand; ToList takes a snapshot for
      // the logic object.
      IReadOnlyList<BLPlayerRummyHand> handsInView = controller.CurrentReportContext.GetObjectsFromView().Cast<BLPlayerRummyHand>().ToList();
      new DetailedHandHistoryForRummyActionLogic(firstSelectedObject, handsInView).Call();
    }
  }
}
