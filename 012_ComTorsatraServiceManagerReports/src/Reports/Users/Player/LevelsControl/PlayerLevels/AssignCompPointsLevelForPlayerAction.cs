/*
 * Offers the Assign level action for one selected player summary, guarded by a named permission.
 * It is enabled only for some statuses, and it hands the player and its current level to the
 * shared assignment logic for that player's server.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
  internal class AssignCompPointsLevelForPlayerAction : SingleSelectionAction
  {
    public override string GetCaption()
    {
      return "Assign level";
    }

    protected override string Permission => "Assign level (Player Explorer)";

    /// <summary>
    /// Enables the action for Active, Locked and Restricted players, and returns false for every
    /// other status. The cast assumes the selection is a player summary.
    /// </summary>
    protected override bool CheckState(BLBase selectedObject)
    {
      var player = (BLPlayerSummaryInfo)selectedObject;
      switch (player.Status)
      {
        case PlayerStatus.Active:
        case PlayerStatus.Locked:
        case PlayerStatus.Restricted:
          return true;
        default:
          return false;
      }
    }

    protected override void Execute(BLBase selectedObject)
    {
      var player = (BLPlayerSummaryInfo)selectedObject;

      var playerWithLevel = new Dictionary<BLPlayer, BLPlayerLevelInfo> { { player.Player, player.PlayerLevelInfo } };

      new AssignCompPointsLevelActionLogic(playerWithLevel, player.Server).Call();
    }
  }
}
