/*
 * Player-context action, gated by its permission string, that launches the remote activity report
 * logic for the selected player's server and player.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
  class RemoteActivityForPlayerAction : SingleSelectionAction
  {
    public override string GetCaption()
    {
      return "Report activity";
    }

    protected override string Permission => "Report player activity (Player Explorer)";

    protected override void Execute(BLBase selectedObject)
    {
      // The selection must be a BLPlayerSummaryInfo; any other type throws InvalidCastException
      // here.
      BLPlayerSummaryInfo player = (BLPlayerSummaryInfo) selectedObject;

      new RemoteActivityActionLogic(player.Server, player.Player).Call();
    }
  }
}
