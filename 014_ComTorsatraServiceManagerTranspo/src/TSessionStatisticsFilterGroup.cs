/*
 * A named group of entries, each entry with its own percents flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSessionStatisticsFilterGroup: TBaseTransportObject
    {
        public TSessionStatisticsFilterGroupEntry[] entries;
        public string name;
    }
}
