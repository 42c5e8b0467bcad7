/*
 * Server tree action that opens the player permissions editor for the chosen server. It is guarded
 * by the "Manage player permissions" permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions.ManagePlayerPermissions
{
	/// <summary>
	/// Server tree action
	/// </summary>
	internal class ManagePlayerPermissionsAction : ServerTreeAction
	{
		public override string GetCaption()
		{
			return "Manage player permissions";
		}

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Manage player permissions");
		}

		protected override void Execute(IServer server)
		{
			var action = new PlayerPermissionsActionLogic(server);
			// Called with no owner, so the form is shown as a top-level window.
			action.Call();
		}
	}
}
