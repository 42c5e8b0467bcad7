/*
 * Carries the integer codes for active and locked administrator states.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAdminStatuses: TBaseTransportObject
    {
        public int active;
        public int locked;
    }
}
