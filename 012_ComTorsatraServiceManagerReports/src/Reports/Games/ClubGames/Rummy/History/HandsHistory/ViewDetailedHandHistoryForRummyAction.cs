/*
 * Opens the detailed hand history for a single rummy hand, using that hand's own server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
  internal class ViewDetailedHandHistoryForRummyAction : BaseViewDetailedHandHistoryAction
  {
    protected override void Execute(BLBase selectedObject)
    {
      // The selected object must be a BLRummyHand, or the cast throws.
      BLRummyHand rummyHand = (BLRummyHand) selectedObject;
      new DetailedHandHistoryForRummyActionLogic(rummyHand, rummyHand.Server).Call();
    }
  }
}
