/*
 * Action that edits a selected administrator. It is enabled either by the general edit permission,
 * or by the self-edit permission when the selection is the logged-in admin.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	internal class EditAdminAction : SingleSelectionAction
	{
		#region Overrides of SingleSelectionAction

		public override string GetCaption()
		{
			return "Edit personal data and permissions";
		}

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Edit administrator data and permissions",
									   "Administrator data self edit");
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			// Casting to ServerConnect gives access to the logged-in admin's id.
			var server = (ServerConnect)selectedObject.Server;
			// Example: an admin with only self-edit rights can use this on their own row, but not
			// on anyone else's.
			return IsCommonActionEnable(server) || IsSelfActionEnable(selectedObject, server.Admin.AdminId);
		}

		bool IsCommonActionEnable(IServer server)
		{
			return PermissionsUtils.Check("Edit administrator data and permissions", server);
		}

		bool IsSelfActionEnable(BLBase admin, BLBaseGUID loggedAdminId)
		{
			return PermissionsUtils.Check("Administrator data self edit", admin.Server) && admin.Guid.Equals(loggedAdminId);
		}

		protected override void Execute(BLBase selectedObject)
		{
			var server = (ServerConnect)selectedObject.Server;
			if (CheckActionState(selectedObject) == ActionState.Chosen)
			{
				// The second argument is true only when the general permission is missing and
				// self-edit applies, so it marks edits allowed solely through self-edit.
				var logic = new AdminActionLogic(selectedObject.Guid, !IsCommonActionEnable(server) && IsSelfActionEnable(selectedObject, server.Admin.AdminId), server);
				logic.Call();
			}
			else
			{
				OpenObjectManager.Instance.OpenObject(selectedObject);
			}
		}

		#endregion
	}
}
