/*
 * Name and TDecimal value pair; TSessionStatisticsList holds arrays of these.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSessionStatistics: TBaseTransportObject
    {
        public string name;
        public TDecimal value;
    }
}
