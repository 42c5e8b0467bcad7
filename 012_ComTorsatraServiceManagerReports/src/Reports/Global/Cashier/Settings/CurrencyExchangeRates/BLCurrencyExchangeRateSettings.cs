/*
 * Holds the editable exchange-rate settings for one currency and converts them to and from their
 * transport form. The protected constructor reads a server transport. The copy constructor makes a
 * separate snapshot, so later edits to the working object do not change it. Equality covers the
 * rate, the auto-update flag and the retriever name, which lets edited settings be compared with a
 * saved baseline to detect changes.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    internal class BLCurrencyExchangeRateSettings : ITransportable<TCurrencyExchangeRateSettings>
    {
        protected BLCurrencyExchangeRateSettings(TCurrencyExchangeRateSettings transport, IServer server)
        {
            Rate = new BLCurrencyExchangeRate(transport.rate, server);
            AutoUpdatable = transport.autoUpdatable;
            // A missing update date becomes DateTime.MinValue.
            RateUpdateDate = transport.rateUpdateDate.GetValueOrDefault();
            RetriverName = TLConverter.PrepareString(transport.retriverName);
        }

        public BLCurrencyExchangeRateSettings(BLCurrencyExchangeRateSettings settings)
        {
            // Builds a new rate object from the source's rate instead of sharing it, so the
            // snapshot and the original do not share a Rate instance.
            Rate = new BLCurrencyExchangeRate(settings.Rate);
            AutoUpdatable = settings.AutoUpdatable;
            RateUpdateDate = settings.RateUpdateDate;
            RetriverName = settings.RetriverName;
        }

        public BLCurrencyExchangeRate Rate { get; }

        public string CurrencyName => Rate.CurrencyName;

        /// <summary>
        /// AutoUpdatable and RetriverName are settable because the edit form changes them in place;
        /// the rate and date are fixed once built.
        /// </summary>
        public bool AutoUpdatable { get; set; }

        public DateTime RateUpdateDate { get; }

        public string RetriverName { get; set; }

        public CurrencyCode CurrencyCode => Rate.CurrencyCode;

        public TCurrencyExchangeRateSettings CreateTransport()
        {
            // RateUpdateDate is not sent back; the currency is sent both as its own field and
            // inside the rate transport.
            return new TCurrencyExchangeRateSettings()
            {
                currency =  CurrencyExtensions.ConvertToTransport(CurrencyCode),
                rate = Rate.CreateTransport(),
                autoUpdatable = AutoUpdatable,
                retriverName =  TLConverter.PrepareString(RetriverName)
            };
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((BLCurrencyExchangeRateSettings)obj);
        }

        /// <summary>
        /// RateUpdateDate and the currency name are left out of the comparison, so two settings
        /// that differ only in update date count as equal. The static Equals on Rate handles a null
        /// on either side.
        /// </summary>
        protected bool Equals(BLCurrencyExchangeRateSettings other)
        {
            return Equals(Rate, other.Rate) &&
                   AutoUpdatable.Equals(other.AutoUpdatable) &&
                   string.Equals(RetriverName, other.RetriverName);
        }

        /// <summary>
        /// Mixes the same three fields that equality compares, multiplying by 397 between steps;
        /// unchecked lets the multiplication wrap instead of throwing on overflow.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (Rate != null ? Rate.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ AutoUpdatable.GetHashCode();
                hashCode = (hashCode * 397) ^ (RetriverName != null ? RetriverName.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
