/*
 * Edits affiliate registration settings by starting the shared registration-settings logic for the
 * webmaster user type, under an affiliate-specific permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Registration
{
    class EditWebmasterRegistrationSettingsAction : EditRegistrationSettingsAction
    {
        protected override string Permission
        {
            get { return "Edit affiliate registration settings"; }
        }

        protected override void Execute( BLBase selectedObject )
        {
            BLRegistrationSettings settings = (BLRegistrationSettings)selectedObject;
            // The webmaster user type is read from the session cache for the settings' own server,
            // so the constants used always belong to the server being edited.
            new RegistrationSettingsActionLogic(SessionDataCache.Instance[settings.Server].Constants.UserTypes.Webmaster, settings.Server).Call();
        }
    }
}
