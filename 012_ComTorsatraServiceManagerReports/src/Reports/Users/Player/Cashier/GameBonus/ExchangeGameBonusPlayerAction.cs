/*
 * Behaves exactly like the exchange action but checks its own Player Explorer permission name
 * instead.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    class ExchangeGameBonusPlayerAction : ExchangeGameBonusAction
    {
        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new[] { "Exchange game bonus (Player Explorer)" });
        }
    }
}
