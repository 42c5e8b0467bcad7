/*
 * Holds one currency's exchange rate with its multiplier and optional buy and sell factors, and
 * converts it to and from the TCurrencyExchangeRate transport. The currency is looked up by code
 * in the session's currency table. When built from a code, every factor is set to 1; when built
 * from a transport, any missing numeric value also becomes 1. Equality and hashing compare the
 * currency and the five values that CreateTransport sends.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    internal class BLCurrencyExchangeRate : ITransportable<TCurrencyExchangeRate>
    {
        private readonly Currency currency;

        public BLCurrencyExchangeRate(CurrencyCode currencyCode, IServer server)
        {
            currency = new SessionContext(server).SessionData.Currencies[currencyCode];
            Rate = 1;
            Multiplier = 1;
            BuyFactor = 1;
            SellFactor = 1;
            RateValue = 1;
            HasBuyAndSellFactors = false;
        }

        public BLCurrencyExchangeRate(TCurrencyExchangeRate transport, IServer server)
        {
            currency = new SessionContext(server).SessionData.Currencies[transport.currency.Create()];
            // GetValueOrDefault(1) turns a null transport value into the neutral factor 1. For
            // example, a null multiplier with rate 2.5 gives RateWithMultiplier 2.5.
            Rate = transport.rate.GetDecimalNullable().GetValueOrDefault(1);
            Multiplier = transport.multiplier.GetDecimalNullable().GetValueOrDefault(1);
            // RateValue must be assigned after Rate and Multiplier because it captures their
            // product at this moment; later changes to Rate or Multiplier do not update it.
            RateValue = RateWithMultiplier;
            BuyFactor = transport.buyFactor.GetDecimalNullable().GetValueOrDefault(1);
            SellFactor = transport.sellFactor.GetDecimalNullable().GetValueOrDefault(1);
            HasBuyAndSellFactors = transport.buyAndSellFactorsUsed;
        }

        public BLCurrencyExchangeRate(BLCurrencyExchangeRate exchangeRate)
        {
            currency = exchangeRate.currency;
            Rate = exchangeRate.Rate;
            Multiplier = exchangeRate.Multiplier;
            // RateValue is recomputed from the copied Rate and Multiplier rather than copied
            // itself, so an edited RateValue on the source does not carry over.
            RateValue = RateWithMultiplier;
            BuyFactor = exchangeRate.BuyFactor;
            SellFactor = exchangeRate.SellFactor;
            HasBuyAndSellFactors = exchangeRate.HasBuyAndSellFactors;
        }

        /// <summary>
        /// Leaves currency unset and every numeric property at zero.
        /// </summary>
        protected BLCurrencyExchangeRate()
        {
        }

        public string CurrencyName
        {
            get { return currency.Name; }
        }

        public CurrencyCode CurrencyCode
        {
            get { return currency.Code; }
        }

        public decimal Rate { get; set; }
        public decimal Multiplier { get; set; }
        public bool HasBuyAndSellFactors { get; set; }
        public decimal BuyFactor { get; set; }
        public decimal SellFactor { get; set; }
        /// <summary>
        /// For example, Rate 2.5 and Multiplier 100 give RateWithMultiplier 250.
        /// </summary>
        public decimal RateWithMultiplier => Rate * Multiplier;

        public decimal RateValue { get; set; }

        /// <summary>
        /// Buy and sell rates ignore Multiplier. For example, Rate 2.5 with BuyFactor 1.02 gives
        /// BuyRate 2.55.
        /// </summary>
        public decimal BuyRate => Rate * BuyFactor;

        public decimal SellRate => Rate * SellFactor;

        /// <summary>
        /// RateValue and the derived rates are not sent; the transport carries only the currency,
        /// rate, multiplier, both factors and the flag.
        /// </summary>
        public TCurrencyExchangeRate CreateTransport()
        {
            return new TCurrencyExchangeRate
            {
                currency = CurrencyCode.ConvertToTransport(),
                rate = Rate.PrepareDecimal(),
                multiplier = Multiplier.PrepareDecimal(),
                buyFactor = BuyFactor.PrepareDecimal(),
                sellFactor = SellFactor.PrepareDecimal(),
                buyAndSellFactorsUsed = HasBuyAndSellFactors
            };
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((BLCurrencyExchangeRate)obj);
        }

        /// <summary>
        /// Currencies are compared with ==, and RateValue plays no part in equality.
        /// </summary>
        protected bool Equals(BLCurrencyExchangeRate other)
        {
            return currency == other.currency && Rate == other.Rate && Multiplier == other.Multiplier && BuyFactor == other.BuyFactor && SellFactor == other.SellFactor && HasBuyAndSellFactors.Equals(other.HasBuyAndSellFactors);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-xor chain wrap on overflow instead of throwing. The
            // fields match those in Equals, so equal objects get equal hashes. The properties are
            // settable, so changing one after the object is stored in a hashed collection changes
            // its hash.
            unchecked
            {
                var hashCode = currency.GetHashCode();
                hashCode = (hashCode * 397) ^ Rate.GetHashCode();
                hashCode = (hashCode * 397) ^ Multiplier.GetHashCode();
                hashCode = (hashCode * 397) ^ BuyFactor.GetHashCode();
                hashCode = (hashCode * 397) ^ SellFactor.GetHashCode();
                hashCode = (hashCode * 397) ^ HasBuyAndSellFactors.GetHashCode();
                return hashCode;
            }
        }
    }
}
