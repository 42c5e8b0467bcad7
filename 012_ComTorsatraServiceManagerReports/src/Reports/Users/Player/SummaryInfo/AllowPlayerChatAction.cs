/*
 * Single-player counterpart of the bulk chat action. It is enabled when the chosen player has chat
 * disallowed and is enabled. It passes that player's Guid, with allow set to true and the player's
 * own server, to AllowPlayerChatActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
  internal class AllowPlayerChatAction : SingleSelectionAction
  {
    public override string GetCaption()
    {
        return "Allow chat";
    }

    protected override string Permission
    {
      // Uses a permission string separate from the bulk action's, so the two can be granted
      // independently.
      get 
      {
        return "Allow Chat (Player Explorer)";
      }
    }

    protected override bool CheckState(BLBase selectedObject)
    {
      var selected = (BLPlayerSummaryInfo)selectedObject;
      return (!selected.ChatAllowed && UserHelper.IsPlayerEnabled(selected)); 
    }

    protected override void Execute(BLBase selectedObject)
    {
      new AllowPlayerChatActionLogic().Call(new[] { selectedObject.Guid }, true, selectedObject.Server);
    }
  }
}
