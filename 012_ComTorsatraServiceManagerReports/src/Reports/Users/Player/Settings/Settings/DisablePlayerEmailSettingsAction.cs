/*
 * Disable variant of the email settings change action: supplies the caption, the permission name
 * and false as the enable flag.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
    internal class DisablePlayerEmailSettingsAction : ChangePlayerEmailSettingsAction
    {
        public override string GetCaption()
        {
            return "Disable";
        }

        protected override string Permission => "Disable player email settings (Player Explorer)";
        protected override bool Enable => false;
    }
}
