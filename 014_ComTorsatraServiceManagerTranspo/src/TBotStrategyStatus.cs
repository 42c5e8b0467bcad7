/*
 * Holds codes for bot strategy states, including the transitional activating and deactivating
 * states.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBotStrategyStatus: TBaseTransportObject
    {
        public int activating;
        public int active;
        public int deactivating;
        public int inactive;
    }
}
