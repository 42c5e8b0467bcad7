/*
 * Carries currency state shared by two classes: CurrenciesActionLogic fills the names, default
 * code, format provider and rates, and CurrencyValuesControl reads them to show converted amounts.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies
{
    internal class CurrenciesBean
    {
        public OperationType OperationType { get; set; }

        public Action<IReadOnlyList<CurrencyMoney>> OnLimitsChanged { get; set; }

        public IFormatProvider FormatProvider { get; set; }

        public IReadOnlyDictionary<CurrencyCode, string> CurrencyNames { get; set; }

        public CurrencyCode DefaultCurrencyCode { get; set; }

        /// <summary>
        /// Rates keyed by currency code, with the default currency at 1.
        /// </summary>
        public IDictionary<CurrencyCode, decimal> ExchangesDictionary { get; set; }
    }
}
