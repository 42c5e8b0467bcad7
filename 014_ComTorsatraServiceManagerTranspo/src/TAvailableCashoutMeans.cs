/*
 * Groups cashout data: arrays of cashout means, exchange rates and deposits, the deposit and
 * withdrawal totals, and dates and a trustedUser flag that can each be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAvailableCashoutMeans : TBaseTransportObject
    {
        public TCashoutMean[] cashoutMeans;
        public TCurrencyExchangeRate[] currencyExchangeRates;
        public TDepositForCashout[] depositForCashouts;
        public System.DateTime? lastDepositDate;
        public System.DateTime? lastWithdrawalDate;
        public TMoney totalDeposits;
        /// <summary>
        /// Withdrawal totals are an array of TMoney, unlike the single totalDeposits value.
        /// </summary>
        public TMoney[] totalWithdrawals;
        public bool? trustedUser;
    }
}
