/*
 * Counts of active and inactive promo codes as ints.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPromocodeStatus : TBaseTransportObject
    {
        public int active;
        public int inactive;
    }
}
