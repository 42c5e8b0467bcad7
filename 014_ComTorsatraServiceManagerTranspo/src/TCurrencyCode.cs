/*
 * Wraps a currency code string, which Newtonsoft.Json reads and writes through
 * SingleValueObjectConverter.
 */
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    [JsonConverter(typeof(SingleValueObjectConverter))]
    public class TCurrencyCode: TBaseTransportObject
    {
        public string value;
    }
}
