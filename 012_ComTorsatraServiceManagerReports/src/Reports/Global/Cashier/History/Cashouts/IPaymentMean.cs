/*
 * Withdrawal data for one payment method: a payment system selector, a settable amount and minimum
 * amount, and a read-only currency code.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    interface IPaymentMean
    {
        TypesSelector PaymentSystem { get; }
        Money WithdrawalAmount { get; set; }
        CurrencyCode WithdrawalCurrencyCode { get; }
        decimal MinWithdrawalAmount { get; set; }
    }
}
