/*
 * A payment mean for a deposit that can back a cashout. The constructor gives the base the
 * deposit's payment system type and its deposit currency. Going back to transport fills only the
 * payment system, the withdrawal amount and the withdrawal currency.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
	/// <summary>
	/// Deposit for cashout
	/// </summary>
	internal class BLDepositForCashout : BLPaymentMean<TDepositForCashout>
	{
		public BLDepositForCashout(TDepositForCashout transport, IServer server) : base(transport.paymentSystemType, transport.depositCurrency, transport, server)
		{}

		protected override TDepositForCashout ConverToTransport()
		{
			// depositCurrency is not set here; the currency comes back only as withdrawalCurrency,
			// through WithdrawalCurrencyCode.
			return new TDepositForCashout
			{
				paymentSystemType = TLConverter.PrepareSelected(PaymentSystem),
				withdrawalAmount = TLConverter.PrepareMoney(WithdrawalAmount),
				withdrawalCurrency = WithdrawalCurrencyCode.ConvertToTransport(),
			};
		}
	}
}
