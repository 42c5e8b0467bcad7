/*
 * Declares the Player Explorer edit and view payment-means permissions for this action. The form
 * opens editable only if the Player Explorer edit check passes for the item's server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    class OpenPaymentMeansPlayerAction : OpenPaymentMeansBaseAction
    {
        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new[] { "Edit payment means (Player Explorer)", "View payment means (Player Explorer)" });
        }

        protected override bool EditPaymentMeanEnabled(IServer server)
        {
            return PermissionsUtils.Check("Edit payment means (Player Explorer)", server);
        }
    }
}
