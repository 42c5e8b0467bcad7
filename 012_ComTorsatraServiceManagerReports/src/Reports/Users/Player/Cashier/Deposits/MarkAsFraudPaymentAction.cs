/*
 * Marks an approved deposit as a chargeback, working on either a BLDeposit or a BLTransaction row.
 * CheckState reads payment statuses, transaction operations and user types from the per-server
 * SessionDataCache constants to decide whether the action is enabled. Execute fills a
 * MarkAsFraudPaymentActionForm from the same selection. SET_FRAUD_PAYMENT_FOR_PLAYER is sent
 * asynchronously, with the row's GUID and the email choice, only when that dialog is confirmed.
 * Any other selected type makes both methods throw a TorsatraException.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits
{
	internal class MarkAsFraudPaymentAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Charge back";
		}

		/// <summary>
		/// Subclasses change only this string; MarkAsFraudPlayerPaymentAction overrides it with the
		/// Player Explorer permission.
		/// </summary>
		protected override string Permission
		{
			get
			{
				return "Make player chargeback (Server Explorer)";
			}
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			bool stateOk;
			BLUser user;
			BLPaymentOperationStatuses transactionStatuses = SessionDataCache.Instance[selectedObject.Server].Constants.PaymentOperationStatuses;
			if (selectedObject is BLDeposit)
			{
				BLDeposit selectedDeposit = (BLDeposit)selectedObject;
				// A deposit qualifies when it is not already marked as fraud and its selected
				// status equals the Approved constant.
				stateOk = !selectedDeposit.IsFraud && selectedDeposit.Status.Selected.Equals(transactionStatuses.Approved);
				user = selectedDeposit.User;
			}
			else
			{
				if (selectedObject is BLTransaction)
				{
					BLTransactionOperations transactionOperations = SessionDataCache.Instance[selectedObject.Server].Constants.TransactionOperations;
					BLTransaction deposit = (BLTransaction)selectedObject;
					// A transaction must also be a deposit operation, so an approved transaction
					// of any other operation is rejected.
					stateOk = !deposit.IsFraudDeposit && deposit.OperationsSelector.Selected.Equals(transactionOperations.Deposit) && deposit.Status.Selected.Equals(transactionStatuses.Approved);
					user = deposit.User;
				}
				else
				{
					throw new TorsatraException(string.Format("Unsupported type: {0}", selectedObject.GetType()));
				}
			}
			
			BLUserTypes userTypes = SessionDataCache.Instance[selectedObject.Server].Constants.UserTypes;
			BLBaseGUID userType = user.UserType;
			// The user type decides the result: agents are always refused, players must also be
			// enabled, and any other user type depends on stateOk alone. For example, an approved,
			// non-fraud deposit of a disabled player yields false.
			if (userType.Equals(userTypes.Agent))
			{
				return false;
			}

			if (userType.Equals(userTypes.Player))
			{
				return UserHelper.IsPlayerEnabled(user) && stateOk;
			}
			return stateOk;
		}

		protected override void Execute(BLBase selectedObject)
		{
			IServer server = selectedObject.Server;
			// The email notification feature only controls whether the form shows its
			// send-to-player checkbox.
			bool emailNotificationEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server, null);
			MarkAsFraudPaymentActionForm markAsFraudPaymentForm = new MarkAsFraudPaymentActionForm(emailNotificationEnabled);
			IFormatProvider formatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);
			
			if (selectedObject is BLDeposit)
			{
				BLDeposit selectedDeposit = (BLDeposit)selectedObject;
				markAsFraudPaymentForm.Player = string.Format("{0} ({1})", selectedDeposit.PlayerAccount, selectedDeposit.User.FullName);
				markAsFraudPaymentForm.SetAmount(selectedDeposit.OrderAmount, formatProvider);
				markAsFraudPaymentForm.ExternalID = selectedDeposit.ExternalId1;
				markAsFraudPaymentForm.PaymentSystem = selectedDeposit.PaymentSystemType.GetCurrentItemText;
				markAsFraudPaymentForm.PaymentMeans = selectedDeposit.PaymentMeansNumber;
			}
			else
			{
				if (selectedObject is BLTransaction)
				{
					BLTransaction deposit = (BLTransaction)selectedObject;
					markAsFraudPaymentForm.Player = string.Format("{0} ({1})", deposit.PlayerAccount, deposit.User.FullName);
					markAsFraudPaymentForm.SetAmount(deposit.OrderAmount, formatProvider);
					markAsFraudPaymentForm.ExternalID = deposit.ExternalId1;
					markAsFraudPaymentForm.PaymentSystem = deposit.PaymentSystemType.GetCurrentItemText;
					markAsFraudPaymentForm.PaymentMeans = deposit.PaymentMeanNumber;
				}
				else
				{
					throw new TorsatraException("Unsupported type: " + selectedObject.GetType());
				}
			}
			// Nothing is sent on Cancel, and on OK the call is asynchronous, so Execute does not
			// wait for the server's result.
			if (markAsFraudPaymentForm.ShowDialog() == DialogResult.OK)
			{
				object[] parameters = new object[] { selectedObject.Guid, markAsFraudPaymentForm.SendToPlayer };
				SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_FRAUD_PAYMENT_FOR_PLAYER, server, parameters);
			}
		}
	}
}
