/*
 * Defines the Mark as deleted action on a selected payment means list row, as a shared base plus
 * three variants that differ only in the permission name they return for the server, player and
 * agent explorers. The base enables the action only when the row's status equals the server's
 * Active status. Executing it asks a PaymentMeansRepository for that row's server to mark the
 * row's GUID as deleted.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean {
    /// <summary>
    /// For MarkPaymentMeansAsDeleted Action 
    /// </summary>
    public class MarkPaymentMeansAsDeletedAction : MarkPaymentMeansAsDeletedBaseAction {
        protected override String Permission => "Mark payment means as deleted (Server Explorer)";
    }
    
    /// <summary>
    /// For MarkPaymentMeansAsDeleted Action 
    /// </summary>
    public class MarkPaymentMeansAsDeletedBaseAction : SingleSelectionAction {
        public override String GetCaption() {
            return "Mark as deleted";
        }

        protected override bool CheckState(BizLogic.BLBase selectedObject) {
            // The cast assumes the selection is a BLPaymentMeansListItem; any other BLBase type
            // throws InvalidCastException here.
            BLPaymentMeansListItem paymentMeans = (BLPaymentMeansListItem)selectedObject;
            ServerConstants.BLPaymentMeanStatuses paymentMeanStatuses = SessionDataCache.Instance[paymentMeans.Server].Constants.PaymentMeanStatuses;

            // Rows in any status other than the server's Active constant leave the action
            // disabled.
            return paymentMeans.Status.Equals(paymentMeanStatuses.Active);
        }

        protected override void Execute(BizLogic.BLBase selectedObject) {
            BLPaymentMeansListItem paymentMeans = (BLPaymentMeansListItem) selectedObject;
            // A new repository is created for each execution, bound to the row's own server, and
            // it receives only the row's GUID.
            Cashier.PaymentMeans.PaymentMeansRepository paymentMeansRepository = new Cashier.PaymentMeans.PaymentMeansRepository(paymentMeans.Server);
            paymentMeansRepository.MarkPaymentMeansAsDeleted(paymentMeans.Guid);
        }
    }

    /// <summary>
    /// For MarkPaymentMeansAsDeleted In Player Action 
    /// </summary>
    public class MarkPaymentMeansAsDeletedPlayerAction : MarkPaymentMeansAsDeletedBaseAction {
        protected override String Permission => "Mark payment means as deleted (PLayer Explorer)";
    }

    /// <summary>
    /// For MarkPaymentMeansAsDeleted In Agent Action 
    /// </summary>
    public class MarkPaymentMeansAsDeletedAgentAction : MarkPaymentMeansAsDeletedBaseAction {
        protected override String Permission => "Mark payment means as deleted (Agent Explorer)";
    }
}
