/*
 * Pairs a comp-point exchange limit amount with a guid for the limit period.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsExchangeLimit: TBaseTransportObject
    {
        public TMoney limit;
        public TGuid limitPeriod;
    }
}
