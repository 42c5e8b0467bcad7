/*
 * Filters statistics setups by name and by arrays of dimensions, metrics, statuses and steps.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerStatisticsSettingsFilter : TBaseFilter
    {
        public TGuid[] dimensions;
        public TGuid[] metrics;
        public string name;
        public TGuid[] status;
        public TGuid[] step;
    }
}
