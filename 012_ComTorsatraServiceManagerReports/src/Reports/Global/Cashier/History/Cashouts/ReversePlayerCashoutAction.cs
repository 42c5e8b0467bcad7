/*
 * Cashout reversal action that reports only the Player Explorer permission, inheriting the state
 * check and execution unchanged.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal class ReversePlayerCashoutAction : CashoutReversalAction
    {
        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("Reverse player cashout (Player Explorer)");
        }
    }
}
