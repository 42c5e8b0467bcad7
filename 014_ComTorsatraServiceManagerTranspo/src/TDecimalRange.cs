/*
 * Holds a low and a high TDecimal bound for amount criteria.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDecimalRange : TBaseTransportObject
    {
        public TDecimal high;
        public TDecimal low;
    }
}
