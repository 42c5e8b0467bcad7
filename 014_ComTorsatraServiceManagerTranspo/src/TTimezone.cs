/*
 * Wraps a time zone id string, which Newtonsoft.Json reads and writes through
 * SingleValueObjectConverter.
 */
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    [JsonConverter(typeof(SingleValueObjectConverter))]
    public class TTimezone: TBaseTransportObject
    {
        public string id;
    }
}
