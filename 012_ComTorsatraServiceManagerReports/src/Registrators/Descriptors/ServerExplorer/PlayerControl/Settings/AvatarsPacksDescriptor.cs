/*
 * Describes the avatars pack list report: GET_AVATARS_PACK_LIST loads AvatarsPacksReport objects
 * filtered by AvatarsPacksReportFilter. A menu of pack actions is built, with
 * EditAvatarsPackAction as the default.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Settings
{
	public class AvatarsPacksDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Avatars packs";

		public override MethodId LoadingMethodId => MethodIdCM.GET_AVATARS_PACK_LIST;

		public override Type TargetObjectType => typeof(AvatarsPacksReport);

		public override Type FilterReportType => typeof(AvatarsPacksReportFilter);

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Avatars packs (Server Explorer)");

		/// <summary>
		/// Ten entries: seven actions split into four groups by three ActionSeparator items
		/// (create; publish, edit, archive; merge, delete; usage statistics). The [10] size must
		/// equal the initializer count, so adding or removing an entry means changing it too.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[10]
		{
			new CreateAvatarsPackAction("Create pack"),
			new ActionSeparator(),
			new PublishAvatarsPackAction(),
			new EditAvatarsPackAction(),
			new ArchiveAvatarsPackAction(),
			new ActionSeparator(),
			new MergeAvatarsPacksAction(),
			new DeleteAvatarPackAction(),
			new ActionSeparator(),
			new AvatarsUsageStatisticsAction()
		};

		public override Type DefaultActionType => typeof(EditAvatarsPackAction);

	}
}
