/*
 * Enabling form of the shared jackpot enable/disable action: it passes true to the base and
 * supplies its own caption and permission name.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    internal class EnableJackpotAction : BaseEnableDisableJackpotAction
    {
        public EnableJackpotAction() : base(true)
        {
        }

        public override string GetCaption()
        {
            return "Enable jackpot";
        }

        public override PermissionsInfo GetPermissions()
        {
            // The permission name repeats the caption text exactly.
            return new PermissionsInfo("Enable jackpot");
        }
    }
}
