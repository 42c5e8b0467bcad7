/*
 * Defines the Mark as active action on a selected payment means list row, as a shared base plus
 * three variants that differ only in the permission name they return for the server, player and
 * agent explorers. The base enables the action only when the row's status equals the server's
 * Deleted status. Executing it asks a PaymentMeansRepository for that row's server to mark the
 * row's GUID as active.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean {
    /// <summary>
    /// For MarkPaymentMeansAsActive Action 
    /// </summary>
    public class MarkPaymentMeansAsActiveAction : MarkPaymentMeansAsActiveBaseAction {
        protected override String Permission => "Mark payment means as active (Server Explorer)";
    }
    
    /// <summary>
    /// For MarkPaymentMeansAsActive Action 
    /// </summary>
    public class MarkPaymentMeansAsActiveBaseAction : SingleSelectionAction {
        public override String GetCaption() {
            return "Mark as active";
        }

        protected override bool CheckState(BizLogic.BLBase selectedObject) {
            // The cast assumes the selection is a BLPaymentMeansListItem; any other BLBase type
            // throws InvalidCastException here.
            BLPaymentMeansListItem paymentMeans = (BLPaymentMeansListItem)selectedObject;
            ServerConstants.BLPaymentMeanStatuses paymentMeanStatuses = SessionDataCache.Instance[paymentMeans.Server].Constants.PaymentMeanStatuses;

            // Rows in any status other than the server's Deleted constant leave the action
            // disabled.
            return paymentMeans.Status.Equals(paymentMeanStatuses.Deleted);
        }

        protected override void Execute(BizLogic.BLBase selectedObject) {
            BLPaymentMeansListItem paymentMeans = (BLPaymentMeansListItem) selectedObject;
            // A new repository is created for each execution, bound to the row's own server, and
            // it receives only the row's GUID.
            Cashier.PaymentMeans.PaymentMeansRepository paymentMeansRepository = new Cashier.PaymentMeans.PaymentMeansRepository(paymentMeans.Server);
            paymentMeansRepository.MarkPaymentMeansAsActive(paymentMeans.Guid);
        }
    }

    /// <summary>
    /// For MarkPaymentMeansAsActive In Player Action 
    /// </summary>
    public class MarkPaymentMeansAsActivePlayerAction : MarkPaymentMeansAsActiveBaseAction {
        protected override String Permission => "Mark payment means as active (Player Explorer)";
    }

    /// <summary>
    /// For MarkPaymentMeansAsActive In Agent Action 
    /// </summary>
    public class MarkPaymentMeansAsActiveAgentAction : MarkPaymentMeansAsActiveBaseAction {
        protected override String Permission => "Mark payment means as active (Agent Explorer)";
    }
}
