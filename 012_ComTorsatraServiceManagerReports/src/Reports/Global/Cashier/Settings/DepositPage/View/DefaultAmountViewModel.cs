/*
 * Holds one currency's editable default deposit amount for a list row. The label joins the
 * currency code with the name looked up in the session, and the amount must stay above zero.
 * GetAmount then rebuilds the money value in the currency that was loaded.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage.View
{
    internal class DefaultAmountViewModel : BaseValidateViewModel
    {
        private readonly CurrencyCode currencyCode;
        private decimal amount;

        /// <summary>
        /// Fills sample values. The currency code keeps its default, so GetAmount pairs the amount
        /// with that default code.
        /// </summary>
        public DefaultAmountViewModel()
        {
            Name = "USD (dollar)";
            Amount = 100;
        }

        public DefaultAmountViewModel(CurrencyMoney amount, SessionContext context)
        {
            currencyCode = amount.CurrencyCode;
            string currencyName = context.SessionData.CurrencyNames[currencyCode];
            Name = $"{currencyCode} ({currencyName})";
            Amount = amount.Value;
        }

        public string Name { get; }

        public decimal Amount
        {
            get => amount;
            set => SetPropertyValue(ref amount, value);
        }

        /// <summary>
        /// Pairs the current, possibly edited, Amount with the currency fixed at construction, so
        /// the user can change the value but not the currency.
        /// </summary>
        public CurrencyMoney GetAmount() => new(Amount, currencyCode);

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Flags zero and negative values, so 0 and -5 fail while 0.01 passes.
            if (propertyName is nameof(Amount) && Amount <= 0)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE, false);
            }
        }
    }
}
