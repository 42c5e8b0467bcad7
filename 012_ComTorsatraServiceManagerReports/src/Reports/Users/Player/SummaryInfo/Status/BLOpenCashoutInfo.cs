/*
 * Holds one entry of open cashouts from transport data: an amount, a count and the currency code
 * of the amount's wallet.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
	internal class BLOpenCashoutInfo
	{
		private readonly Money amount;
		private readonly int count;
		private readonly string currencyCode;

		public BLOpenCashoutInfo(TOpenCashoutInfo transport, IServer server)
		{
			amount = TLConverter.GetMoney(transport.amount);
			count = transport.count;
			// The code is looked up in the session cache for this server, using the wallet of the
			// converted amount, so that cache must be available when the object is built.
			currencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(amount.Wallet);
		}

		public Money Amount => amount;
		public int Count => count;
		public string CurrencyCode => currencyCode;
	}
}
