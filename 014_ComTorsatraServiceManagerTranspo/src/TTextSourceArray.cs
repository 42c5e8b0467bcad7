/*
 * Wraps an array of TTextSource entries as one transport object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTextSourceArray: TBaseTransportObject
    {
        public TTextSource[] sources;
    }
}
