/*
 * Action that resets the selected administrator's password through the shared reset-password logic
 * for admins.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	internal class ResetAdminPasswordAction : SingleSelectionAction
	{
		#region Overrides of SingleSelectionAction

		public override string GetCaption()
		{
			return "Reset password";
		}

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Reset administrator password", "Administrator password self reset");
		}
		protected override bool CheckState(BLBase selectedObject)
		{
			var connect = (ServerConnect)selectedObject.Server;
			// && binds tighter than ||, so this reads as: general reset permission, OR (self-reset
			// permission AND the selection is the logged-in admin).
			return PermissionsUtils.Check("Reset administrator password", connect) || PermissionsUtils.Check("Administrator password self reset", connect) && selectedObject.Guid.Equals(connect.Admin.AdminId);
		}

		protected override void Execute(BLBase selectedObject)
		{
			// The cast requires the selection to be a BLAdmin, which supplies the login, full name
			// and server.
			var admin = (BLAdmin)selectedObject;
			var logic = Users.Common.ResetPassword.ResetUserPasswordActionLogic.ForAdmin(admin.Guid, admin.LoginName, admin.FullName, admin.Server);
			logic.Call();
		}

		#endregion
	}
}
