/*
 * Wraps one bool; unlike the string-valued wrappers, it has no custom JSON converter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBoolean: TBaseTransportObject
    {
        public bool value;
    }
}
