/*
 * Turns one currency exchange rate record from the server into a read-only report row for a rate
 * listing. The constructor resolves the auto-update provider label through the session's retriever
 * table and builds the buy and sell texts against the default currency. The rate object kept from
 * the transport also supplies the currency name and code after construction. GetOrderProperties
 * fixes the column order of the displayed properties.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    [Serializable, ClassVersion("1.1")]
    internal class BLCurrencyExchangeRateRow : BLReportBase
    {
        /// <summary>
        /// Both numbers use "g10", the general format with at most ten significant digits, so
        /// trailing zeros are dropped.
        /// </summary>
        private const string RATE_FORMAT = "{0:g10} {1} for {2:g10} {3}";
        
        /// <summary>
        /// Holds the converted rate; CurrencyName and CurrencyCode read from it, so it must be set
        /// before either is used.
        /// </summary>
        private readonly BLCurrencyExchangeRate rate;

        protected BLCurrencyExchangeRateRow(TCurrencyExchangeRateRow transport, IServer server) :
            base(transport, server)
        {
            HasWallet = transport.hasWallet;
            rate = new BLCurrencyExchangeRate(transport.rate, server);
            LastChangeDetails = transport.lastChangeDetails;
            // Auto-update with no retriever name cannot be shown, so it throws outside test mode.
            // In test mode such a row falls through to "disabled", because the next test also
            // needs a name.
            if (transport.autoUpdatable && string.IsNullOrEmpty(transport.retriverName) &&
                !ClientSettingsConfig.Instance.IsTestMode)
            {
                throw new TorsatraException(
                    $"ambiguous exchange rate for currency {rate.CurrencyName}:" +
                    $" autoUpdate = {transport.autoUpdatable}, retriverName = {transport.retriverName}");
            }
            if (transport.autoUpdatable && !string.IsNullOrEmpty(transport.retriverName))
            {
                // The name is used as a key into the session's retriever table, so a name the
                // session does not know fails here, not later.
                var rateRetriver = SessionDataCache.Instance[server].RateRetrivers[transport.retriverName];
                Provider = rateRetriver.LabelDisplay;
            }
            else
            {
                Provider = "disabled";
            }
            // With no faces the Faces property stays null rather than an empty string.
            if (transport.faces != null)
            {
                Faces = string.Join(", ", transport.faces);
            }
            var defaultCurrencyCode = (string)SessionData.Options.DefaultCurrencyCode;
            // Price for Multiplier units of the currency: the per-unit rate (BuyRate when separate
            // buy and sell factors exist, otherwise the single Rate) is scaled by Multiplier. For
            // example, multiplier 100 and rate 0.9 give "100 <code> for 90 <default code>".
            BuyRate = string.Format(RATE_FORMAT, rate.Multiplier, rate.CurrencyCode, 
                (rate.HasBuyAndSellFactors ? rate.BuyRate : rate.Rate) * rate.Multiplier, defaultCurrencyCode);
            SellRate = string.Format(RATE_FORMAT, rate.Multiplier, rate.CurrencyCode, 
                (rate.HasBuyAndSellFactors ? rate.SellRate : rate.Rate) * rate.Multiplier, defaultCurrencyCode);
        }

        /// <summary>
        /// Parameterless constructor leaves every property unset; the getter-only properties keep
        /// their default values.
        /// </summary>
        protected BLCurrencyExchangeRateRow()
        {
        }
        
        [CommonCategory, DisplayText("Currency"), Sort]
        public string CurrencyName => rate.CurrencyName;

        [CommonCategory, DisplayText("Has wallet")]
        public bool HasWallet { get; }

        [CommonCategory, DisplayText("Default")]
        public string Faces { get; }
        
        [CommonCategory, DisplayText("Auto update")]
        public string Provider { get; }

        [CommonCategory, DisplayText("Buy rate")]
        public string BuyRate { get; }
        
        [CommonCategory, DisplayText("Sell rate")]
        public string SellRate { get; }

        [CommonCategory, DisplayText("Last change details"), MemoString]
        public string LastChangeDetails { get; }
        public CurrencyCode CurrencyCode => rate.CurrencyCode;

        public override string GetCaption() => "Currency Exchange Rates";

        /// <summary>
        /// Lists the displayed properties by name in column order; CurrencyCode is left out of this
        /// list.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                nameof(CurrencyName),
                nameof(HasWallet),
                nameof(Faces),
                nameof(Provider),
                nameof(BuyRate),
                nameof(SellRate),
                nameof(LastChangeDetails)
            };
        }
    }
}
