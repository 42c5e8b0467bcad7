/*
 * Opens the avatars pack behind the single selected predefined-settings row, declaring the
 * service's edit and view permissions. The selection is cast to PredefinedAvatarsSettingsReport,
 * so any other object type throws InvalidCastException.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined
{
	public class OpenAvatarsPackAction : SingleSelectionAction
	{
		public override PermissionsInfo GetPermissions() => new PermissionsInfo(
			AvatarsPackService.EditPermission,
			AvatarsPackService.ViewPermission);

		public override string GetCaption() => "Open avatars pack";

		protected override void Execute(BizLogic.BLBase selectedObject)
		{
			var settingsReport = (PredefinedAvatarsSettingsReport)selectedObject;
			new AvatarsPackService(settingsReport.Server).OpenPack(settingsReport.Guid, false);
		}
	}
}
