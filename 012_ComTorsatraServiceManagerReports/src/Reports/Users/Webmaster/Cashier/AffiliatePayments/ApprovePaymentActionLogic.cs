/*
 * Approves an affiliate payment through the shared cashout-approval base. The constructor passes
 * the affiliate's identity, status and pending amount under the webmaster user type. LoadMeans
 * fetches the affiliate's available cashout means and hands them to the base completion handler.
 * Payment sends the chosen means, the admin comment and the rolled-back amount as approval args.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments
{
	class ApprovePaymentActionLogic : BaseCashoutApproveActionLogic
	{
		private readonly BLNewWebmasterPaymentRequest paymentRequest;


		/// <summary>
		/// The user type comes from the server's cached constants. The affiliate's guid, account,
		/// name and status and the pending amount are read from the request. The last argument is
		/// passed as null.
		/// </summary>
		public ApprovePaymentActionLogic(BLNewWebmasterPaymentRequest paymentRequest, IServer server) :
			base(SessionDataCache.Instance[server].Constants.UserTypes.Webmaster,
			paymentRequest.Affiliate.Guid, paymentRequest.Affiliate.Account, paymentRequest.Affiliate.FullName,
			paymentRequest.Affiliate.Status, paymentRequest.PendingAmount, server, null)
		{
			this.paymentRequest = paymentRequest;
		}

		/// <summary>
		/// The two steps are awaited in order, so UserMeansLoadingCompleted only runs once the
		/// means call has returned its result.
		/// </summary>
		protected override async Task LoadMeans()
		{
			var loadMeansResult = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_AVAILABLE_CASHOUT_MEANS_FOR_AFFILIATE,
				server, new object[] { TLConverter.PrepareGuid(userId) });

			await UserMeansLoadingCompleted(loadMeansResult);
		}
		
		/// <summary>
		/// The rolled-back amount is turned into Money in walletId's wallet. The result is typed as
		/// BLWebmasterPaymentHistory and delivered to SavingDataCompleted.
		/// </summary>
		protected override void Payment(ICollection<BLPlayerCashoutMean> means)
		{
			var rolledBack = new Money(bean.RolledBack, walletId, false);
			var approveArgs = new BLSetWebmasterPaymentApproveArgs(bean.AdminComment, means, paymentRequest, rolledBack);
			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_WEBMASTER_PAYMENT_APPROVE, server, new object[] { approveArgs.CreateTransport() }, typeof(BLWebmasterPaymentHistory), SavingDataCompleted);
		}
	}
}
