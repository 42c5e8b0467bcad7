/*
 * Paged advertisement filter by click and view count ranges, a date period, name and faces. The
 * enabled flag is a bool?, so it can be true, false or null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAdvertisementFilter : TBaseFilter
    {
        public TIntRange clickNumbers;
        public TDateRange datePeriod;
        public bool? enabled;
        public string[] faces;
        public string name;
        public TIntRange viewNumbers;
    }
}
