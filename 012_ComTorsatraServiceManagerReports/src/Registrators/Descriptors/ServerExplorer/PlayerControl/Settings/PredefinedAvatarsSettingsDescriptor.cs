/*
 * Describes the predefined avatars settings report with a hidden BLEmptyFilter, loading
 * PredefinedAvatarsSettingsReport through GET_PREDEFINED_AVATARS_SETTINGS. Its two actions edit
 * the settings and open an avatars pack, with editing as the default.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Settings
{
	public class PredefinedAvatarsSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Predefined avatars settings";

		public override MethodId LoadingMethodId => MethodIdCM.GET_PREDEFINED_AVATARS_SETTINGS;

		public override Type TargetObjectType => typeof(PredefinedAvatarsSettingsReport);

		public override Type FilterReportType => typeof(BLEmptyFilter);

		public override bool VisibleFilter => false;

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Predefined avatars settings (Server Explorer)");

		/// <summary>
		/// A new List is made on each read, with edit first and open-pack second; no separator
		/// stands between them.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new List<ITreeConfigActionItem>()
		{
			new EditSettingsAction(),
			new OpenAvatarsPackAction(),
		};

		public override Type DefaultActionType => typeof(EditSettingsAction);
	}
}
