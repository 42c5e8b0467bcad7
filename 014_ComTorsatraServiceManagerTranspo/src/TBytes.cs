/*
 * Wraps a byte array as a transport object, using the default constructor.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBytes : TBaseTransportObject
    {
        public byte[] content;
    }
}
