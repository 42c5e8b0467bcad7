/*
 * Editable exchange rate settings for one currency: the rate and its update date, and an
 * auto-update flag with the retriever name.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCurrencyExchangeRateSettings : TBaseTransportObject
    {
        public bool autoUpdatable;
        public TCurrencyCode currency;
        public TCurrencyExchangeRate? rate;
        public DateTime? rateUpdateDate;
        public string? retriverName;
    }

}
