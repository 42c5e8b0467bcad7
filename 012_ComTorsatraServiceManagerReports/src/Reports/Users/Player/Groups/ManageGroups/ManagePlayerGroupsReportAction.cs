/*
 * A single-selection action whose caption and PermissionsInfo share the same text. It opens player
 * group management for the selected object by passing that object's GUID, the controller and the
 * object's server to ManagePlayerGroupsActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups
{
	class ManagePlayerGroupsReportAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Manage player groups";
		}

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Manage player groups");
		}

		protected override void Execute(BLBase selectedObject, IController controller)
		{
			new ManagePlayerGroupsActionLogic((BLBaseGUID)selectedObject.Guid, controller, selectedObject.Server).Call();
		}

		protected override void Execute(BLBase selectedObject)
		{
			// Only the overload that takes a controller can run; this one always throws.
			throw new NotSupportedException();
		}
	}
}
