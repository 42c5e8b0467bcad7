/*
 * Bulk "Allow chat" action for the server explorer. It is enabled only when every selected player
 * has chat disallowed and UserHelper reports them enabled. Executing it collects each selection's
 * base GUID and passes them to AllowPlayerChatActionLogic with allow set to true.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
  internal class AllowMultiPlayerChatAction : MultiSelectionReportAction
  {
    public override string GetCaption()
    {
        return "Allow chat";
    }

    protected override string Permission
    {
      get 
      {
        return "Allow Chat (Server Explorer)";
      }
    }

    protected override bool CheckState(IList<BLBase> selectedObjects)
    {
      // The cast throws InvalidCastException if any selection is not a BLPlayerSummaryInfo. An
      // empty selection returns true, because All over nothing is true.
      return selectedObjects.Cast<BLPlayerSummaryInfo>().All(player => !player.ChatAllowed && UserHelper.IsPlayerEnabled(player)); 
    }

    protected override void Execute(IList<BLBase> selectedObjects, IServer server)
    {
      var playerIds = selectedObjects.Select(obj => obj.Guid.GetBase()).ToList();
      new AllowPlayerChatActionLogic().Call(playerIds, true, server);
    }
  }
}
