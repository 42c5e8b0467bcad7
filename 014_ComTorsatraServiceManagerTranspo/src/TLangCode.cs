/*
 * Wraps a language code string, which Newtonsoft.Json reads and writes through
 * SingleValueObjectConverter.
 */
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    [JsonConverter(typeof(SingleValueObjectConverter))]
    public class TLangCode: TBaseTransportObject
    {
        public string code;
    }
}
