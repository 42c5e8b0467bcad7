/*
 * Holds codes for active and quit clan member states.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanMemberStatuses: TBaseTransportObject
    {
        public int ACTIVE;
        public int QUIT;
    }
}
