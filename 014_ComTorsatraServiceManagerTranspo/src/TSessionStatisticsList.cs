/*
 * Statistic items grouped under a gameStyle string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSessionStatisticsList: TBaseTransportObject
    {
        public string gameStyle;
        public TSessionStatistics[] items;
    }
}
