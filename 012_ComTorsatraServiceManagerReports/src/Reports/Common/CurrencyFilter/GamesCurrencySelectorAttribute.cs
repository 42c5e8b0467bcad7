/*
 * Marks a field for a currency selector built from WalletAttributes.Games, optionally offering a
 * user-preferred choice.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    [AttributeUsage(AttributeTargets.Field)]
    internal class GamesCurrencySelectorAttribute : CurrencySelectorAttribute
    {
        public GamesCurrencySelectorAttribute(bool showUserPreferred = false) : base(WalletAttributes.Games, showUserPreferred)
        {
        }
    }
}
