/*
 * Describes player registration settings as a report with a hidden BLEmptyFilter.
 * LIST_PLAYER_REGISTRATION_SETTINGS loads BLPlayerRegistrationSettings, and
 * EditPlayerRegistrationSettingsAction is both the lone action and the default.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Registration;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Settings
{
	public class PlayerRegistrationSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Registration settings";

		public override bool VisibleFilter => false;

		public override MethodId LoadingMethodId => MethodIdCM.LIST_PLAYER_REGISTRATION_SETTINGS;

		public override Type TargetObjectType => typeof(BLPlayerRegistrationSettings);

		public override Type FilterReportType => typeof(BLEmptyFilter);

		/// <summary>
		/// The permission name, "Player registration settings", is longer than the Title text.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player registration settings");

		/// <summary>
		/// The [1] array size must equal the single initializer; a new array and action are created
		/// on each read.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[1] { new EditPlayerRegistrationSettingsAction() };

		public override Type DefaultActionType => typeof(EditPlayerRegistrationSettingsAction);
	}
}
