/*
 * Holds codes for who may chat: all, forbidden, in play, registered or seating.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TChatAccessibilities: TBaseTransportObject
    {
        public int ALL;
        public int FORBIDDEN;
        public int IN_PLAY;
        public int REGISTERED;
        public int SEATING;
    }
}
