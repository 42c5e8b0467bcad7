/*
 * Opens the stored payment means of a selected cashout request. The action is guarded by its own
 * permission and enabled only when the request reports that it has stored payment means.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean {
    /// <summary>
    /// For ViewPaymentMeans Action 
    /// </summary>
    internal class ViewPaymentMeansAction : SingleSelectionAction {
        public override String GetCaption() {
            return "View payment means";
        }

        public override PermissionsInfo GetPermissions() {
            return new PermissionsInfo("View payment means (Server Explorer)");
        }

        protected override bool CheckState(BLBase selectedObject) {
            BLAbstractCashoutRequest cashoutRequest = (BLAbstractCashoutRequest)selectedObject;
            return cashoutRequest.HasStoredPaymentMeans;
        }

        protected override void Execute(BLBase selectedObject) {
            BLAbstractCashoutRequest cashoutRequest = (BLAbstractCashoutRequest)selectedObject;
            IServer server = cashoutRequest.Server;

            Cashier.PaymentMeans.PaymentMeansRepository paymentMeansRepository = new Cashier.PaymentMeans.PaymentMeansRepository(server);
            // The payment means type comes from the session cache entry for the request's payment
            // system, not from the request itself.
            BLBaseGUID paymentMeansType = SessionDataCache.Instance[server].PaymentSystems[cashoutRequest.PaymentSystem].PaymentMeansType;

            // The logic is built from the repository, that type and the request's payment means,
            // and CallSavedInCashoutRequest then receives the selected cashout request's own GUID.
            new Cashier.PaymentMeans.OpenPaymentMeansActionLogic(paymentMeansRepository, paymentMeansType, cashoutRequest.PaymentMeans, true, server)
                .CallSavedInCashoutRequest(selectedObject.Guid);
        }
    }
}
