/*
 * Pairs a comp-points amount with the money value it maps to.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsExchangeRateItem: TBaseTransportObject
    {
        public TMoney compPoints;
        public TMoney moneyValue;
    }
}
