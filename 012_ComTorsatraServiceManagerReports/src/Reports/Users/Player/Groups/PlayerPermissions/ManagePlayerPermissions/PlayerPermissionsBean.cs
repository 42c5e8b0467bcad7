/*
 * Shared state between the action logic and the form: loaded dictionaries, and callbacks for load,
 * save and cancel that one side sets and the other invokes.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions.ManagePlayerPermissions
{
	internal class PlayerPermissionsBean
	{
		/// <summary>
		/// Receives true only when both settings and group names loaded.
		/// </summary>
		public Action<bool> OnLoad;
		public Action Save;
		public Action<bool> OnSave;

		public IDictionary<BLBaseGUID, BLPlayerPermissionSetting> PlayerPermissionSettings { get; set; }

		public IDictionary<BLBaseGUID, string> AllowedDeniedDictionary { get; set; }

		public IDictionary<BLBaseGUID, string> PlayerGroups { get; set; }

		public Action OnCancel { get; set; }
	}
}
