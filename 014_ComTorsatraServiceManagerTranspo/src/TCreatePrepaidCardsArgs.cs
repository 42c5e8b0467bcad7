/*
 * Request to create a batch of prepaid cards: series, quantity, nominal price and currency, expiry
 * month and year, and flags to export to a file and to extend an existing series.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCreatePrepaidCardsArgs : TBaseTransportObject
    {
        public TCurrencyCode? currency;
        public TGuid? expirationMonth;
        public int? expirationYear;
        public bool exportToFile;
        public bool extendSeriesIfExists;
        public TMoney? nominalPrice;
        public int quantity;
        public string? series;
    }

}
