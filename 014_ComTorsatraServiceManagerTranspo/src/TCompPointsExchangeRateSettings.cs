/*
 * Holds the rate sets for one exchange type, keyed by face and wallet type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsExchangeRateSettings: TIdentifiableTransportObject
    {
        public TGuid exchangeType;
        public string face;
        public TCompPointsExchangeRatesSet[] rates;
        public TGuid walletType;
    }
}
