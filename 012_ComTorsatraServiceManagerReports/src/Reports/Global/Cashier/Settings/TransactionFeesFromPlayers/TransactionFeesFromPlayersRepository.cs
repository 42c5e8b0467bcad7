/*
 * Wraps two server calls for one user's transaction fees, each narrowed by payment system and
 * operation type: one fetches the fees for editing and one resets them. Each method packs its
 * arguments into a BL args object and converts it with CreateTransport. It then sends it under its
 * method ID and expects BLTransactionFees objects back as the task's result.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
	internal class TransactionFeesFromPlayersRepository : BaseRepository
	{
		public TransactionFeesFromPlayersRepository(IServer server) : base(server)
		{
		}

		public Task<AsyncCallEventArgs> GetTransactionFeesForEdit(BLUser user, BLBaseGUID paymentSystemId,
			BLBaseGUID operationTypeId)
		{
			// The args constructor takes the operation type first and the user last, the reverse
			// of this method's parameters, so keep the positions matched when editing.
			var getTransactionFees = new BLGetTransactionFeesForEditArgs(operationTypeId, paymentSystemId, user);
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.GET_TRANSACTION_FEES_FOR_EDIT,
				server,
				new object[] { getTransactionFees.CreateTransport() },
				typeof(BLTransactionFees)
			);
		}

		public Task<AsyncCallEventArgs> ResetUsersTransactionFees(BLUser user, BLBaseGUID paymentSystem,
			BLBaseGUID operationType)
		{
			// Same argument order rule as above: operation type, then payment system, then user.
			var resetOperationType = new BLResetUserTransactionFeesArgs(operationType, paymentSystem, user);
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.RESET_USERS_TRANSACTION_FEES,
				server,
				new object[] { resetOperationType.CreateTransport() },
				typeof(BLTransactionFees)
			);
		}
	}
}
