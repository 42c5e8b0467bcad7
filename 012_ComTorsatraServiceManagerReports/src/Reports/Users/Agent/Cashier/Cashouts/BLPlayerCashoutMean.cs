/*
 * One way a player can receive a cashout, built from a TCashoutMean. It adds the account id and
 * the payment-mean Guid to what the base keeps. When converted back to TCashoutMean, these two go
 * out together with the base's payment system, amount and currency.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
	/// <summary>
	/// Cashout means
	/// </summary>
	internal class BLPlayerCashoutMean : BLPaymentMean<TCashoutMean>
	{
		/// <summary>
		/// Unlike BLDepositForCashout, the base gets paymentSystem and withdrawalCurrency, which
		/// are the transport's own withdrawal fields.
		/// </summary>
		public BLPlayerCashoutMean(TCashoutMean info, IServer server) : base(info.paymentSystem, info.withdrawalCurrency, info, server)
		{
			account = info.accountId;
			PaymentMean = info.paymentMean.GetBaseGUID();
			TLConverter.GetTypesSelector("DYID_PAYMENT_MEAN_STATUSES", server, info.paymentMeanStatus);
			var paymentCatalog = SessionDataCache.Instance[server].Constants.Paymentsystem;
			PaymentSystem.Selected.Equals(paymentCatalog.Cash);
		}

		/// <summary>
		/// Payment mean
		/// </summary>
		private readonly string account;

		#region Properties
		/// <summary>
		/// Payment mean
		/// </summary>
		public BLBaseGUID PaymentMean { get; }
		#endregion

		#region Protected methods
		protected override TCashoutMean ConverToTransport()
		{
			// accountId is passed through as stored, while the Guid, the selection and the money
			// go through TLConverter before they are sent.
			return new TCashoutMean
			{
				accountId = account,
				paymentMean = TLConverter.PrepareGuid(PaymentMean),
				paymentSystem = TLConverter.PrepareSelected(PaymentSystem),
				withdrawalAmount = TLConverter.PrepareMoney(WithdrawalAmount),
				withdrawalCurrency = WithdrawalCurrencyCode.ConvertToTransport(),
			};
		}
		#endregion
	}
}
