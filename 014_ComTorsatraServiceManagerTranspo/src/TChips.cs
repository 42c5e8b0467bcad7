/*
 * Wraps a chip amount as a TDecimal, which Newtonsoft.Json reads and writes through
 * SingleValueObjectConverter.
 */
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    [JsonConverter(typeof(SingleValueObjectConverter))]
    public class TChips: TBaseTransportObject
    {
        public TDecimal value;
    }
}
