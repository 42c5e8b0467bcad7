/*
 * Edit action for registration settings. It passes the Player user type from the server's session
 * cache, the selected row's GUID cast to BLBaseGUID, and the row's server to
 * RegistrationSettingsActionLogic.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Registration
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;

	internal class EditPlayerRegistrationSettingsAction : EditRegistrationSettingsAction
	{
		protected override string Permission => "Edit player registration settings";

		protected override void Execute(BLBase selectedObject)
		{
			new RegistrationSettingsActionLogic(SessionDataCache.Instance[selectedObject.Server].Constants.UserTypes.Player, (BLBaseGUID)selectedObject.Guid, selectedObject.Server).Call();
		}
	}
}
