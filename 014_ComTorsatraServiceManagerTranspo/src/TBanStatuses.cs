/*
 * Holds codes for active, canceled and executed ban states.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBanStatuses: TBaseTransportObject
    {
        public int ACTIVE;
        public int CANCELED;
        public int EXECUTED;
    }
}
