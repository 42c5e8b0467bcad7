/*
 * Adds an "Approve payment" action for one selected affiliate payment history row. It is guarded
 * by a named permission and enabled only for payments whose status is Opened.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments
{
	class ApprovePaymentAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Approve payment";
		}

		protected override string Permission
		{
			get { return "Approve affiliate payment (Server Explorer)"; }
		}

		/// <summary>
		/// The cast requires the selection to be a BLWebmasterPaymentHistory. The state is checked
		/// against the server's cached Opened cashout status.
		/// </summary>
		protected override bool CheckState(BLBase selectedObject)
		{
			var paymentRequest = (BLWebmasterPaymentHistory)selectedObject;
			var opened = SessionDataCache.Instance[paymentRequest.Server].Constants.CashoutStatus.Opened;
			return paymentRequest.Status.Selected.Equals(opened);
		}

		/// <summary>
		/// The history row is wrapped in a new payment request, and the approval flow is handed to
		/// ApprovePaymentActionLogic.
		/// </summary>
		protected override void Execute(BLBase selectedObject)
		{
			var paymentHistory = (BLWebmasterPaymentHistory)selectedObject;
			var cashier = new BLNewWebmasterPaymentRequest(paymentHistory);
			var logic = new ApprovePaymentActionLogic(cashier, paymentHistory.Server);
			logic.Call();
		}
	}
}
