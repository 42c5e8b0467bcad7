/*
 * Holds the full admin permissions setup from the server: every role converted to
 * BLAdminAccessRoleConfig, plus the permissions assigned to no role. Both collections are exposed
 * as read-only wrappers over the private lists, so callers cannot add or remove entries.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Common
{
	internal class BLAdminPermissionsConfig
	{
		private readonly List<BLAdminAccessRoleConfig> roles;

		private readonly List<string> unassignedPermissions;

		public ICollection<BLAdminAccessRoleConfig> Roles => roles.AsReadOnly();

		public ICollection<string> UnassignedPermissions => unassignedPermissions.AsReadOnly();

		public BLAdminPermissionsConfig(TAdminPermissionsConfig adminPermissionsConfig)
		{
			// roles must be non-null, because its Length sizes the list and it is iterated without
			// a check. unassignedPermissions instead falls back to an empty list when it is null.
			roles = new List<BLAdminAccessRoleConfig>(adminPermissionsConfig.roles.Length);
			foreach (TAdminAccessRoleConfig adminAccessRoleConfig in adminPermissionsConfig.roles)
			{
				BLAdminAccessRoleConfig item = new BLAdminAccessRoleConfig(adminAccessRoleConfig);
				roles.Add(item);
			}
			unassignedPermissions = ((adminPermissionsConfig.unassignedPermissions != null) ? adminPermissionsConfig.unassignedPermissions.ToList() : new List<string>());
		}

		/// <summary>
		/// The server argument is unused, and the call delegates to the transport constructor.
		/// </summary>
		protected BLAdminPermissionsConfig(TAdminPermissionsConfig adminPermissionsConfig, IServer server)
			: this(adminPermissionsConfig)
		{
		}
	}
}
