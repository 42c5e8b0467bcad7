/*
 * Offers an action on several selected payment operations: it is allowed only when every one is in
 * the Locked status. After a Yes answer, it sends a single asynchronous rollback request holding
 * the Guids of all selected objects. Status constants are read once, from the first item's server,
 * and used for the whole selection.
 */
using System.Collections.Generic;
using System.Linq;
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
    class RollbackTransactionAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Rollback transaction";
        }

        protected override string Permission => "Rollback transaction (Server Explorer)";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // First() throws on an empty list, so this relies on at least one selected object, and
            // every item is compared with this one server's Locked value.
            IServer server = selectedObjects.First().Server;
            BLPaymentOperationStatuses operationStatuses = SessionDataCache.Instance[server].Constants.PaymentOperationStatuses;

            foreach (BLBase item in selectedObjects)
            {
                var transaction = (BLPaymentOperation) item;
                bool equals = transaction.Status.Selected.Equals(operationStatuses.Locked);
                // One item that is not Locked disables the action for the whole selection: three
                // Locked items and one Failed one give false.
                if (equals == false)
                    return false;
            }
            return true;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            if (MessageHelper.ShowQuestionMessage(Resources.QUESTION_TRANSACTION_ROLLBACK) != System.Windows.Forms.DialogResult.Yes)
                return;
            // All Guids go in one array argument, so the server gets one call for the whole
            // selection rather than one per item.
            var call = new CasinoServiceMethodCall(MethodIdCM.ROLLBACK_TRANSACTIONS, new object[] {TLConverter.PrepareGUIDArray(selectedObjects)}, server);
            call.StartAsync();
        }
    }
}
