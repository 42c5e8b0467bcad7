/*
 * Wraps a string array as a transport object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TStrings : TBaseTransportObject {
        public string[] strings;
    }
}
