/*
 * Describes the disconnection protection setup as a report entry by overriding ReportDescriptor
 * properties. It sets a fixed title, the GET_PLAYER_DISCONNECTION_PROTECTION_SETUP loading method,
 * the BLPlayerDisconnectionProtectionSetup object type, a hidden empty filter and a permission
 * name. EditPlayerDisconnectionProtectionSettingAction is both its only action and its default.
 * Every property is expression-bodied, so nothing is stored in fields.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
	public class PlayerDisconnectionProtectionSetupDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Disconnection protection";

		public override bool IsShowAsCard => true;

		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_DISCONNECTION_PROTECTION_SETUP;

		public override bool VisibleFilter => false;

		public override Type TargetObjectType => typeof(BLPlayerDisconnectionProtectionSetup);

		public override Type FilterReportType => typeof(BLEmptyFilter);

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Disconnection protection settings");

		/// <summary>
		/// Builds a new one-element array on each read; the [1] size must match the initializer
		/// count or the code does not compile.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[1] { new EditPlayerDisconnectionProtectionSettingAction() };

		public override Type DefaultActionType => typeof(EditPlayerDisconnectionProtectionSettingAction);

	}
}
