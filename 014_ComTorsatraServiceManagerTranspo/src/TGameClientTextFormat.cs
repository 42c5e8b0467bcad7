/*
 * Describes a text style for one client type with color, background color and weight strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientTextFormat : TBaseTransportObject
    {
        public string backgroundColor;
        public TGuid clientType;
        public string color;
        public string weight;
    }
}
