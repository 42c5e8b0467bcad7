/*
 * Base filter adding an id list and a report period date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRepPeriodFilter : TBaseFilter
    {
        public TGuid[] idList;
        public TDateRange reportPeriod;
    }
}
