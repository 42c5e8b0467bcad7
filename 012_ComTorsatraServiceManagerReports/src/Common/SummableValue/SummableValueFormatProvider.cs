/*
 * Plugs into .NET composite formatting: string.Format with this provider sends each argument to
 * Format, which picks a rendering by the argument's runtime type, checked in the case order shown.
 * Money and the two code lookups go to the ServerFormatProvider given at construction.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// Formats summary values and their keys: money through the server's formats, a money key as
    /// its wallet or currency code, any other key as its type. Exports read money codes through it
    /// as through the server's formats.
    /// </summary>
    internal class SummableValueFormatProvider : IFormatProvider, ICustomFormatter, IMoneyExportFormatter
    {
        private readonly ServerFormatProvider serverFormatProvider;

        public SummableValueFormatProvider(ServerFormatProvider serverFormatProvider)
        {
            this.serverFormatProvider = serverFormatProvider;
        }

        public object GetFormat(Type formatType)
        {
            // Only ICustomFormatter is served, so a request for NumberFormatInfo gets null and
            // .NET falls back to the current culture.
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            switch (arg)
            {
                case IMoney _:
                    // The server provider is passed as its own provider, not the caller's, so
                    // money always takes the server's formats.
                    return serverFormatProvider.Format(format, arg, serverFormatProvider);
                case SummableMoneyKey moneyKey:
                    // A key without a pocket type gets the wallet's currency code; otherwise the
                    // code comes from the pocket type and the wallet together.
                    return moneyKey.PocketType == null
                        ? serverFormatProvider.GetWalletCurrencyCode(moneyKey.Wallet)
                        : serverFormatProvider.GetPocketWalletCurrencyCode(moneyKey.PocketType, moneyKey.Wallet);
                case SummableCurrencyMoneyKey currencyMoneyKey:
                    return currencyMoneyKey.CurrencyCode;
                case SummableValueKey valueKey:
                    return valueKey.Type.ToString();
                case IFormattable formattable:
                    return formattable.ToString(format, this);
                default:
                    // A null argument formats as an empty string.
                    return arg?.ToString() ?? string.Empty;
            }
        }

        public string FormatCurrencyCode(IMoney money)
        {
            return serverFormatProvider.FormatCurrencyCode(money);
        }

        public string FormatPocketCode(IMoney money)
        {
            return serverFormatProvider.FormatPocketCode(money);
        }
    }
}
