/*
 * Carries a date-time as string text, which Newtonsoft.Json handles through
 * SingleValueObjectConverter.
 */
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    [JsonConverter(typeof(SingleValueObjectConverter))]
    public class TDateTime: TBaseTransportObject
    {
        public string value;
    }
}
