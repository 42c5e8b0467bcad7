/*
 * A multi-selection report action titled "Exclude from player groups", guarded by its own
 * permission. Execute casts the selected objects to player summaries and runs
 * ExcludeFromPlayerGroupsActionLogic on them.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;

internal class ExcludeFromPlayerGroupsAction : MultiSelectionReportAction
{
  public override string GetCaption()
  {
    return "Exclude from player groups";
  }

  public override PermissionsInfo GetPermissions()
  {
    return new PermissionsInfo("Exclude from player groups (Server Explorer)");
  }

  protected override void Execute(IList<BLBase> selectedObjects, IServer server)
  {
    // Cast throws InvalidCastException if any selected object is not an IPlayerSummaryInfo.
    new ExcludeFromPlayerGroupsActionLogic(selectedObjects.Cast<IPlayerSummaryInfo>().ToList(), server).Call();
  }
}
