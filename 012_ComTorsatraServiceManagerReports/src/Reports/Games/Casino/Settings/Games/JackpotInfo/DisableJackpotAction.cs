/*
 * The disabling variant of the shared enable/disable jackpot action. It passes false to the base
 * constructor and supplies its own caption and a permission named after that caption.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    class DisableJackpotAction : BaseEnableDisableJackpotAction
    {
        public DisableJackpotAction() : base(false)
        {
        }

        public override string GetCaption()
        {
            return "Disable jackpot";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("Disable jackpot");
        }
    }
}
