/*
 * Base for actions that open the payment means behind a selected report row. Subclasses only say
 * how to read the payment means ID and the payment system ID from their row type. CheckState
 * enables the action when IsPaymentMeansIdCorrect returns true, and Execute uses the two IDs to
 * open the record.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks
{
    internal abstract class ViewAgentPaymentMeansBaseAction : SingleSelectionAction
    {
        protected abstract bool IsPaymentMeansIdCorrect(BLBase selectedObject);
        protected abstract BLBaseGUID GetPaymentMeansId(BLBase selectedObject);
        protected abstract BLBaseGUID GetPaymentSystemId(BLBase selectedObject);

        public override string GetCaption()
        {
            return @"View payment means";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(
                new string[]
                {
                    "Edit payment means (Agent Explorer)",
                    "View payment means (Agent Explorer)"
                });
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            return IsPaymentMeansIdCorrect(selectedObject);
        }

        protected override void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;
            BLBaseGUID paymentSystemId = GetPaymentSystemId(selectedObject);
            BLBaseGUID paymentMeansId = GetPaymentMeansId(selectedObject);
            // The payment means type is not on the row. It is looked up from the session's cached
            // payment systems by the row's payment system ID.
            BLBaseGUID paymentMeansType = SessionDataCache.Instance[server].PaymentSystems[paymentSystemId].PaymentMeansType;
            var repo = new PaymentMeansRepository(server);
            // Users without the edit permission can still open the record, but read-only.
            bool isReadOnly = !PermissionsUtils.Check("Edit payment means (Agent Explorer)", server);

            new OpenPaymentMeansActionLogic(repo, paymentMeansType, paymentMeansId, isReadOnly, server).Call();
        }
    }
}
