/*
 * Base appearance section that holds an enabled flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientAppearanceSection : TBaseTransportObject
    {
        public bool enabled;
    }
}
