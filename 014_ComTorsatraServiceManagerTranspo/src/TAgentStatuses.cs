/*
 * Carries integer codes for active, failed, locked and pending agent states.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAgentStatuses: TBaseTransportObject
    {
        public int active;
        public int failed;
        public int locked;
        public int pending;
    }
}
