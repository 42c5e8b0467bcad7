/*
 * Describes the player access rules report: LIST_USER_ACCESS_RULES loads BLAccessRules items and
 * BLPlayerAccessRulesFilter narrows them. ListType names BLAccessRulesList as the list type, a
 * property no other descriptor shown here overrides.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Access;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Settings
{
	public class PlayerAccessRulesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Access rules";

		public override Type ListType => typeof(BLAccessRulesList);

		public override MethodId LoadingMethodId => MethodIdCM.LIST_USER_ACCESS_RULES;

		public override Type TargetObjectType => typeof(BLAccessRules);

		public override Type FilterReportType => typeof(BLPlayerAccessRulesFilter);

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player access rules");

		/// <summary>
		/// Three entries: the open action, a separator, then activate; the [3] size counts the
		/// separator too.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[3]
		{
			new OpenPlayerAccessRuleAction(),
			new ActionSeparator(),
			new ActivateAccessRuleAction()
		};

		/// <summary>
		/// Opening a rule is the default, matching the first ActionTree entry.
		/// </summary>
		public override Type DefaultActionType => typeof(OpenPlayerAccessRuleAction);
	}
}
