/*
 * Enable variant of the email settings change action: supplies the caption, the permission name
 * and true as the enable flag.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
    internal class EnablePlayerEmailSettingsAction : ChangePlayerEmailSettingsAction
    {
        public override string GetCaption()
        {
            return "Enable";
        }

        protected override string Permission => "Enable player email settings (Player Explorer)";
        protected override bool Enable => true;
    }
}
