/*
 * Provides a single-selection action that commits a payment operation whose status is Locked.
 * CheckState compares the selection's status with the Locked constant cached for that operation's
 * server. Execute asks for confirmation and then sends COMMIT_TRANSACTION, with the operation's
 * server and GUID, as an asynchronous call.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions
{
	internal class CommitTransactionAction : SingleSelectionAction
	{
		#region Caption
		public override string GetCaption()
		{
			return "Commit transaction";
		}
		#endregion

		#region Permission
		protected override string Permission
		{
			get
			{
				return "Commit transaction (Server Explorer)";
			}
		}
		#endregion
		
		#region Check state
		protected override bool CheckState(BLBase selectedObject)
		{
			// Both methods cast the selection to BLPaymentOperation, so it must be one. Any status
			// other than Locked makes CheckState return false.
			var operation = (BLPaymentOperation) selectedObject;
			var constants = SessionDataCache.Instance[operation.Server].Constants.PaymentOperationStatuses;
			return operation.Status.Selected.Equals(constants.Locked);
		}
		#endregion

		#region Execute
		protected override void Execute(BLBase selectedObject)
		{
			if (MessageHelper.ShowQuestionMessage(Resources.QUESTION_TRANSACTION_COMMIT) != System.Windows.Forms.DialogResult.Yes)
				return;
			var transaction = (BLPaymentOperation) selectedObject;
			SimplifiedServiceCall.AsyncCall(MethodIdCM.COMMIT_TRANSACTION,
				transaction.Server, transaction.Guid);
		}
		#endregion
	}
}
