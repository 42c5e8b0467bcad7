/*
 * Declares the Server Explorer edit and view payment-means permissions for this action. The form
 * opens editable only if the Server Explorer edit permission check passes for the item's server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    class OpenPaymentMeansAction : OpenPaymentMeansBaseAction
    {
        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new[] { "Edit payment means (Server Explorer)", "View payment means (Server Explorer)" });
        }

        protected override bool EditPaymentMeanEnabled(IServer server)
        {
            return PermissionsUtils.Check("Edit payment means (Server Explorer)", server);
        }
    }
}
