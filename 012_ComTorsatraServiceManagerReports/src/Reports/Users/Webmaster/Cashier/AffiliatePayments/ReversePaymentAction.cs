/*
 * Report action on a payment history row. It offers a reversal only when the payment is still
 * open, and then hands a snapshot of the row to ReverseAffiliatePaymentActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments
{
    internal class ReversePaymentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Reverse payment";
        }

        protected override string Permission
        {
            get { return "Reverse affiliate payment (Server Explorer)"; }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            var payment = (BLWebmasterPaymentHistory)selectedObject;
            // The opened status id is read from the session cache of the row's own server, so rows
            // from different servers compare against their own constants.
            BLBaseGUID openStatus = SessionDataCache.Instance[payment.Server].Constants.CashoutStatus.Opened; 
            // Any other state disables the action; a null Selected throws NullReferenceException.
            return payment.Status.Selected.Equals(openStatus);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var payment = (BLWebmasterPaymentHistory)selectedObject;
            IServer server = payment.Server;
            // The request copies the row's Guid, webmaster and pending amount at this moment.
            new ReverseAffiliatePaymentActionLogic(new BLNewWebmasterPaymentRequest(payment), server).Call();
        }
    }
}
