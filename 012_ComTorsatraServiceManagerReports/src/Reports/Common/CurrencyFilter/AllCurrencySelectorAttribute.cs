/*
 * Marks a field for a currency selector built from WalletAttributes.All, optionally offering a
 * user-preferred choice.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    [AttributeUsage(AttributeTargets.Field)]
    internal class AllCurrencySelectorAttribute : CurrencySelectorAttribute
    {
        public AllCurrencySelectorAttribute(bool showUserPreferred = false) : base(WalletAttributes.All, showUserPreferred)
        {
        }
    }
}
