/*
 * Declares the Agent Explorer edit and view payment-means permissions for this action. The form
 * opens editable only if the Agent Explorer edit check passes for the item's server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    class OpenPaymentMeansAgentAction : OpenPaymentMeansBaseAction
    {
        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new[] { "Edit payment means (Agent Explorer)", "View payment means (Agent Explorer)" });
        }

        protected override bool EditPaymentMeanEnabled(IServer server)
        {
            return PermissionsUtils.Check("Edit payment means (Agent Explorer)", server);
        }
    }
}
