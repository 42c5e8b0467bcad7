/*
 * Drives the admin access role window for both creating and editing. Call opens the form on a
 * shared bean and starts an async fetch of the permissions config. LoadingCompleted fills the bean
 * and then tells the form whether loading worked. The bean's Save delegate points back here, so
 * saving sends the role config to the server and reports the outcome to the form in the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles
{
	internal class AdminAccessRoleActionLogic
	{
		private readonly AdminAccessRoleBean bean;
		private readonly IServer server;
		/// <summary>
		/// Set only by the edit constructor and left null on create, where it is never read.
		/// </summary>
		private readonly BLBaseGUID adminAccessRoleConfigId;

		public AdminAccessRoleActionLogic(IServer server) : this(OperationType.Create, server)
		{
		}
		public AdminAccessRoleActionLogic(BLBaseGUID adminAccessRoleConfigId, IServer server) : this(OperationType.Edit, server)
		{
			this.adminAccessRoleConfigId = new BLBaseGUID(adminAccessRoleConfigId);
		}
		private AdminAccessRoleActionLogic(OperationType operationType, IServer server)
		{
			this.server = server;
			bean = new AdminAccessRoleBean
			{
				OperationType = operationType,
				Save = Save
			};
		}
		public void Call()
		{
			// The form is created before the fetch starts, so its UpdateGUIAfterLoading handler
			// can be in place by the time LoadingCompleted runs.
			var form = new AdminAccessRoleForm(bean);
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_ADMIN_PERMISSIONS_CONFIG, server, typeof(BLAdminPermissionsConfig), LoadingCompleted);
			form.Show();
		}
		private void LoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded)
			{
				var adminPermissionsConfig = eventArgs.Objects.Cast<BLAdminPermissionsConfig>().First();
				bean.AdminPermissionsConfig = adminPermissionsConfig;
				bean.UnassignedPermissions = adminPermissionsConfig.UnassignedPermissions;

				switch (bean.OperationType)
				{
					case OperationType.Create:
						bean.AdminAccessRoleConfig = new BLAdminAccessRoleConfig();
						break;

					case OperationType.Edit:
						// Roles are indexed by Guid. Dictionary.Add throws if two roles share a
						// Guid, and the indexer below throws KeyNotFoundException if the edited
						// role is not in the config. The lookup relies on BLBaseGUID's equality,
						// since the key is a copy made in the constructor.
						var adminAccessRoles = new Dictionary<BLBaseGUID, BLAdminAccessRoleConfig>(eventArgs.Objects.Count);
						foreach (var adminAccessRole in adminPermissionsConfig.Roles)
						{
							adminAccessRoles.Add(adminAccessRole.Guid, adminAccessRole);
						}
						bean.AdminAccessRoleConfig = adminAccessRoles[adminAccessRoleConfigId];
						break;

					default:
						throw new TorsatraException($"Unsupported operation type:{bean.OperationType}");
				}
			}
			// Runs on failure too, so the form is notified whether or not loading worked.
			bean.UpdateGUIAfterLoading?.Invoke(eventArgs.IsLoaded);
		}

		private void Save()
		{
			// Only the transport form of the config goes to the server.
			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_ADMIN_ACCESS_ROLE, server, new object[] { bean.AdminAccessRoleConfig.CreateTransport() }, typeof(BLAdminAccessRole), SavingCompleted);
		}

		private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			// The form is updated before any logic errors are shown.
			bean.UpdateGUIAfterSaving?.Invoke(eventArgs.IsLoaded);
			if (eventArgs.LogicErrors.Any())
			{
				GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
			}
		}
	}
}
