/*
 * Carries an integer as string text, which Newtonsoft.Json reads and writes through
 * SingleValueObjectConverter.
 */
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    [JsonConverter(typeof(SingleValueObjectConverter))]
    public class TBigInteger: TBaseTransportObject
    {
        public string value;
    }
}
