/*
 * Describes the player permissions list as an internal report with a hidden BLEmptyFilter, loading
 * BLPlayerPermissionSettingsListItem rows through GET_PLAYER_PERMISSIONS.
 * ManagePlayerPermissionsReportAction is its single action and its default. PlayerGroupsDescriptor
 * lists the same action type.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions.ManagePlayerPermissions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Settings
{
	/// <summary>
	/// Internal, so only code in the same assembly, such as SettingsFolder, can construct it.
	/// </summary>
	internal class PermissionsListDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Permissions";

		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_PERMISSIONS;

		public override bool VisibleFilter => false;

		public override Type TargetObjectType => typeof(BLPlayerPermissionSettingsListItem);

		public override Type FilterReportType => typeof(BLEmptyFilter);

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player permissions list");

		/// <summary>
		/// A fresh single-element array and action are built on every read of the property; the [1]
		/// size must match the one initializer.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[1] { new ManagePlayerPermissionsReportAction() };

		public override Type DefaultActionType => typeof(ManagePlayerPermissionsReportAction);
	}
}
