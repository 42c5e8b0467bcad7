/*
 * Describes the internal player groups report with a hidden empty filter, loading
 * BLPlayerGroupListItem rows via LIST_PLAYER_GROUPS. Its action tree reaches group management,
 * player permission management, bonus granting by group and mail sending by group. Group
 * management is the default action. The same ManagePlayerPermissionsReportAction type also serves
 * PermissionsListDescriptor.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.GiveBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions.ManagePlayerPermissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.SendMail;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Settings
{
	internal class PlayerGroupsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Player groups";

		public override MethodId LoadingMethodId => MethodIdCM.LIST_PLAYER_GROUPS;

		public override bool VisibleFilter => false;

		public override Type TargetObjectType => typeof(BLPlayerGroupListItem);

		public override Type FilterReportType => typeof(BLEmptyFilter);

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("View player groups (Server Explorer)");

		/// <summary>
		/// Seven entries alternate four actions with three ActionSeparator items, so each action
		/// sits in its own group; the [7] size must change with any edit to the list.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[7]
		{
			new ManagePlayerGroupsReportAction(),
			new ActionSeparator(),
			new ManagePlayerPermissionsReportAction(),
			new ActionSeparator(),
			new GiveBonusByPlayerGroupAction(),
			new ActionSeparator(),
			new SendMailByPlayerGroupsAction()
		};

		public override Type DefaultActionType => typeof(ManagePlayerGroupsReportAction);
	}
}
