/*
 * Offers an action on one selected payment operation: CheckState allows it only while the
 * operation's status equals its server's Locked status, and Execute sends an asynchronous restart
 * request carrying the operation's Guid after the user answers Yes to a confirmation.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions
{
    class RestartTransactionAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Restart transaction";
        }

        protected override string Permission => "Restart transaction (Server Explorer)";

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast assumes the selection is a BLPaymentOperation, and the status constants
            // come from the session cache of that operation's own server, so each server's Locked
            // value is used for its own operations.
            var transaction = (BLPaymentOperation) selectedObject;
            BLPaymentOperationStatuses operationStatuses = SessionDataCache.Instance[transaction.Server].Constants.PaymentOperationStatuses;
            return transaction.Status.Selected.Equals(operationStatuses.Locked);
        }

        protected override void Execute(BLBase selectedObject)
        {
            if (MessageHelper.ShowQuestionMessage(Resources.QUESTION_RESTART_TRANSACTION) != System.Windows.Forms.DialogResult.Yes)
                return;
            var call = new CasinoServiceMethodCall(MethodIdCM.RESTART_TRANSACTION, new object[] {selectedObject.Guid}, selectedObject.Server);
            call.StartAsync();
        }
    }
}
