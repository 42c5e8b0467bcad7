/*
 * Decides whether a server's logged-in admin may use something, based on permission names. A
 * single name passes if it is null, SM_APPLICATION_START, SM_TEMPORARY in test mode, or held by
 * the admin. A collection passes if any one name passes. The multi-server form requires a pass on
 * every server.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.ReportsBase.Permissions
{
    public static class PermissionsUtils
    {
	    public const string SM_APPLICATION_START = "SM_APPLICATION_START";
        public const string SM_TEMPORARY = "SM_TEMPORARY";

        /// <summary>
        /// Read once, when the class is first used, so the setting is fixed for the rest of the
        /// process.
        /// </summary>
        private static readonly bool isTestMode = ClientSettingsConfig.Instance.IsTestMode;

        private static bool Check(string adminPermission, BLAdminLogin adminLogin)
        {
	        if (adminPermission == null)
		        return true;

	        if (adminPermission.Equals(SM_APPLICATION_START))
		        return true;

            if (isTestMode && adminPermission.Equals(SM_TEMPORARY))
                return true;

			return adminLogin.Permissions.Contains(adminPermission);
        }

        private static bool Check(ICollection<string> permissions, BLAdminLogin adminLogin)
        {
			foreach (var permission in permissions)
			{
				if (Check(permission, adminLogin))
					return true;
			}
            return false;
        }

		public static bool Check(string adminPermission, IServer server)
		{
			BLAdminLogin adminLogin = ServerManager.Instance.GetServer(server).Admin;
			return Check(adminPermission, adminLogin);
		}

		/// <summary>
		/// An empty collection allows access; the direct Contains loop runs first, and the
		/// rule-based Check then also admits null and special names.
		/// </summary>
		public static bool Check(this PermissionsInfo permissionsInfo, IServer server)
		{
			BLAdminLogin adminLogin = ServerManager.Instance.GetServer(server).Admin;
			if (CollectionUtils.IsEmpty(permissionsInfo.Permissions))
				return true;

			foreach (var permission in permissionsInfo.Permissions)
			{
				if (adminLogin.Permissions.Contains(permission))
					return true;
			}

			return Check(permissionsInfo.Permissions, adminLogin);
		}

		/// <summary>
		/// Example: permissions {A, B} with server1 holding A and server2 holding neither gives
		/// false; an empty server collection gives true.
		/// </summary>
		public static bool Check(ICollection<string> permissions, ICollection<IServer> servers)
		{
			if (CollectionUtils.IsEmpty(permissions))
				return true;

            foreach (var server in servers)
			{
				BLAdminLogin adminLogin = ServerManager.Instance.GetServer(server).Admin;
                if (!Check(permissions, adminLogin))
				    return false;
			}
			return true;
		}
    }
}
