/*
 * Holds codes for active and inactive bot settings states.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBotSettingsStatus: TBaseTransportObject
    {
        public int active;
        public int inactive;
    }
}
