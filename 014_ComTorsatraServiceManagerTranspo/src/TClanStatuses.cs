/*
 * Holds codes for active, deleting and deleted clan states.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanStatuses: TBaseTransportObject
    {
        public int ACTIVE;
        public int DELETED;
        public int DELETING;
    }
}
