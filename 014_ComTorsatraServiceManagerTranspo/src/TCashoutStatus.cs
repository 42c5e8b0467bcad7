/*
 * Holds codes for opened and closed cashout states.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCashoutStatus: TBaseTransportObject
    {
        public int closed;
        public int opened;
    }
}
