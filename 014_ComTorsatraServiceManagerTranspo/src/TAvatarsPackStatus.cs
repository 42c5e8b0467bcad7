/*
 * Holds codes for archived, deleted, published and unpublished avatar pack states.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAvatarsPackStatus: TBaseTransportObject
    {
        public int ARCHIVED;
        public int DELETED;
        public int PUBLISHED;
        public int UNPUBLISHED;
    }
}
