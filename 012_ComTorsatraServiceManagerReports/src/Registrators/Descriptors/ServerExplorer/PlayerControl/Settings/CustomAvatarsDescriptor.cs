/*
 * Describes the custom avatars report, loaded by GET_CUSTOM_AVATAR_LIST into CustomAvatarsReport
 * objects with a CustomAvatarsReportFilter, and offering approve and reject actions.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Custom;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Settings
{
	public class CustomAvatarsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Custom avatars";

		public override MethodId LoadingMethodId => MethodIdCM.GET_CUSTOM_AVATAR_LIST;

		public override Type TargetObjectType => typeof(CustomAvatarsReport);

		public override Type FilterReportType => typeof(CustomAvatarsReportFilter);

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Custom avatars (Server Explorer)");

		/// <summary>
		/// The default action is OpenExplorerAction, which is not one of the two ActionTree
		/// entries.
		/// </summary>
		public override Type DefaultActionType => typeof(OpenExplorerAction);

		/// <summary>
		/// Approve comes before reject; the [2] size must match these two initializers or the array
		/// does not compile.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[2]
		{
			new ApproveAvatarAction(),
			new RejectAvatarAction()
		};
	}
}
