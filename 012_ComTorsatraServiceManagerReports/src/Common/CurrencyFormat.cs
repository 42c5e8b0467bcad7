/*
 * Immutable display format for one currency, built from a transport record. It holds the currency,
 * the number of fraction digits to show, the symbol, whether the symbol comes before the amount,
 * and whether a space separates them.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public struct CurrencyFormat : IMoneyFormat
    {
        public CurrencyFormat(TCurrencyFormat format)
        {
            CurrencyCode = format.currency.Create();
            FractionDigitsForShow = format.fractionDigitsForShow;
            SpaceRequired = format.spaceRequired;
            Symbol = format.symbol;
            SymbolPrecedesAmount = format.symbolPrecedesAmount;
        }

        public CurrencyCode CurrencyCode { get; }

        public int FractionDigitsForShow { get; }

        public bool SpaceRequired { get; }

        public string Symbol { get; }

        public bool SymbolPrecedesAmount { get; }

        /// <summary>
        /// Always null: this format has no suffix to take from the transport record.
        /// </summary>
        public string Suffix => null;
    }
}
