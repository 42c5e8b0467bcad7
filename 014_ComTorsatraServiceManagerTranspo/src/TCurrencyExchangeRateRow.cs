/*
 * Row of the exchange rate table: currency, rate, faces, a wallet flag, an auto-update flag with
 * the retriever name, and last change details text.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCurrencyExchangeRateRow : TBaseTransportObject
    {
        public bool autoUpdatable;
        public TCurrencyCode currency;
        public string[]? faces;
        public bool hasWallet;
        public string? lastChangeDetails;
        public TCurrencyExchangeRate? rate;
        public string? retriverName;
    }

}
