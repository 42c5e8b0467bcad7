/*
 * Marks a field for a currency selector built from WalletAttributes.General, optionally offering a
 * user-preferred choice.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    [AttributeUsage(AttributeTargets.Field)]
    internal class GeneralCurrencySelectorAttribute : CurrencySelectorAttribute
    {
        public GeneralCurrencySelectorAttribute(bool showUserPreferred = false) : base(WalletAttributes.General, showUserPreferred)
        {
        }
    }
}
