/*
 * Report action for a single selected object that opens the same player permissions editor,
 * guarded by the same permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions.ManagePlayerPermissions
{
	/// <summary>
	/// Report action
	/// </summary>
	internal class ManagePlayerPermissionsReportAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Manage player permissions";
		}

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Manage player permissions");
		}

		protected override void Execute(BLBase selectedObject)
		{
			// The server comes from the selected object instead of the tree node.
			var action = new PlayerPermissionsActionLogic(selectedObject.Server);
			action.Call();
		}
	}
}
