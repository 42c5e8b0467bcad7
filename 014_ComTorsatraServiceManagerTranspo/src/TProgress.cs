/*
 * Progress held as a double; Newtonsoft.Json serializes it through SingleValueObjectConverter, as
 * with TGuid.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer {
    [JsonConverter(typeof(SingleValueObjectConverter))]
    public class TProgress : TBaseTransportObject {
        public double value;
    }
}
