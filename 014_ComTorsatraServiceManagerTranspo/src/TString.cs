/*
 * Wraps a single string value as a transport object.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TString:TBaseTransportObject {
        public string value;
        }
}
