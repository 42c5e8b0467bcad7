/*
 * Guid carried as a string value; Newtonsoft.Json serializes it through
 * SingleValueObjectConverter.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer {
    [JsonConverter(typeof(SingleValueObjectConverter))]
    public class TGuid : TBaseTransportObject {
        public string value;
    }
}
