/*
 * Buy-in range as minBb and maxBb ints, both 0 when not set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBuyIn : TBaseTransportObject
    {
        public int maxBb;
        public int minBb;
    }
}
