/*
 * Holds the state and callbacks shared between AdminAccessRoleActionLogic and AdminAccessRoleForm.
 * The logic fills in the configs and the Save delegate. The form can set UpdateGUIAfterLoading and
 * UpdateGUIAfterSaving, which the logic calls after each async call finishes.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles
{
	internal class AdminAccessRoleBean
	{
		private OperationType operationType;
		private BLAdminAccessRoleConfig adminAccessRoleConfig;
		private BLAdminPermissionsConfig adminPermissionsConfig;
		private ICollection<string> unassignedPermissions;

		public Reports.Common.SimpleHandler Save;

		/// <summary>
		/// The logic calls this with the load result after the fetch; when it is null, nothing is
		/// called.
		/// </summary>
		public Reports.Common.BoolHandler UpdateGUIAfterLoading;

		public Reports.Common.BoolHandler UpdateGUIAfterSaving;

		public BLAdminAccessRoleConfig AdminAccessRoleConfig
		{
			get => adminAccessRoleConfig;
			set => adminAccessRoleConfig = value;
		}

		public OperationType OperationType
		{
			get => operationType;
			set => operationType = value;
		}

		public BLAdminPermissionsConfig AdminPermissionsConfig
		{
			get => adminPermissionsConfig;
			set => adminPermissionsConfig = value;
		}

		public ICollection<string> UnassignedPermissions
		{
			get => unassignedPermissions;
			set => unassignedPermissions = value;
		}
	}
}
