/*
 * View model for a money expense. It keeps the Money amount alongside the IFormatProvider supplied
 * by the caller, both fixed at construction, and formats nothing itself.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense.View
{
    public class MoneyOverallExpenseViewModel : OverallExpenseViewModel
    {
        public MoneyOverallExpenseViewModel(MoneyOverallExpense moneyOverallExpense, IFormatProvider formatProvider)
        {
            Amount = moneyOverallExpense.Amount;
            FormatProvider = formatProvider;
        }

        public Money Amount { get; }
        public IFormatProvider FormatProvider { get; }
    }
}
