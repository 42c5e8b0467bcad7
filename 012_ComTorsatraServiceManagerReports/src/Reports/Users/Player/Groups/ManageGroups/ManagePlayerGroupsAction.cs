/*
 * Registers the "Manage player groups" tree action with its caption and permission. Running it
 * from the controller starts ManagePlayerGroupsActionLogic on the controller's current server, and
 * the server-only overload always throws.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups
{
  internal class ManagePlayerGroupsAction : ServerTreeAction
  {
    public override string GetCaption() => "Manage player groups";

    public override PermissionsInfo GetPermissions()
    {
      return new PermissionsInfo("Manage player groups");
    }

    protected override void Execute(IController controller)
    {
      new ManagePlayerGroupsActionLogic(controller, (IServer) controller.CurrentServer).Call();
    }

    protected override void Execute(IServer server) => throw new System.NotSupportedException();
  }
}
