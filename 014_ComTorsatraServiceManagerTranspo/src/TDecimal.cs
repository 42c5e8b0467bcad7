/*
 * Carries a decimal as string text, not as a numeric type, and uses SingleValueObjectConverter.
 */
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    [JsonConverter(typeof(SingleValueObjectConverter))]
    public class TDecimal: TBaseTransportObject
    {
        public string value;
    }
}
