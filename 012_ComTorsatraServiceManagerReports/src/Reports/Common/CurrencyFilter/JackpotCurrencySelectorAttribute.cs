/*
 * Marks a field for a currency selector built from WalletAttributes.Jackpot, with no
 * user-preferred option.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    [AttributeUsage(AttributeTargets.Field)]
    internal class JackpotCurrencySelectorAttribute : CurrencySelectorAttribute
    {
        public JackpotCurrencySelectorAttribute() : base(WalletAttributes.Jackpot)
        {
        }
    }
}
