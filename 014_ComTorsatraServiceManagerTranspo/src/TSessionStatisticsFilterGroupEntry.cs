/*
 * An entry name plus a percents flag, which is false unless set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSessionStatisticsFilterGroupEntry: TBaseTransportObject
    {
        public string name;
        public bool percents;
    }
}
