/*
 * Describes the inactivity settings card: GET_PLAYER_INACTIVITY_SETTINGS loads
 * BLPlayersInactivitySettings and the filter is hidden and empty. PlayersInactivitySettingsAction
 * is the single action and the default.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.InactivitySettings;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Settings
{
	public class PlayersInactivitySettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Inactivity settings";

		/// <summary>
		/// Card display is set here, as in the disconnection protection and suspicion settings
		/// descriptors.
		/// </summary>
		public override bool IsShowAsCard => true;

		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_INACTIVITY_SETTINGS;

		public override bool VisibleFilter => false;

		public override Type TargetObjectType => typeof(BLPlayersInactivitySettings);

		public override Type FilterReportType => typeof(BLEmptyFilter);

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Inactivity settings");

		/// <summary>
		/// Returns a new one-element array on every read; its [1] size must match the initializer.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[1] { new PlayersInactivitySettingsAction() };

		public override Type DefaultActionType => typeof(PlayersInactivitySettingsAction);
	}
}
