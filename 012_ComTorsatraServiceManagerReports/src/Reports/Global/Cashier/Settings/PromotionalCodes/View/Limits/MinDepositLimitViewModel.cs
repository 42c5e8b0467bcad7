/*
 * Limit whose value is a list of per-currency money amounts. It also exposes a CurrenciesBean
 * through a change-notifying property, and compares its current state with a previous value to set
 * IsChanged.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits
{
    internal class MinDepositLimitViewModel : ValueLimitViewModel<IReadOnlyList<CurrencyMoney>>
    {
        private CurrenciesBean bean;

        public CurrenciesBean Bean
        {
            get => bean;
            set => SetPropertyValue(ref bean, value);
        }

        public void SetOldValue(IReadOnlyList<CurrencyMoney> oldValue)
        {
            // An empty list counts the same as null, meaning no previous limit.
            var hasValue = oldValue != null && oldValue.Any();

            // The lists are compared with CollectionUtils.AreIdentical rather than by reference,
            // so an equal list given as a new instance does not count as a change.
            IsChanged = IsChecked != hasValue
                        || IsChecked && !CollectionUtils.AreIdentical(Value, oldValue);
        }
    }
}
