/*
 * Behaves exactly like the delete action but checks its own Player Explorer permission name
 * instead.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    class DeleteGameBonusPlayerAction : DeleteGameBonusAction
    {
        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new[] { "Delete game bonus (Player Explorer)" });
        }
    }
}
