/*
 * Adds a date range and a single pseudonym string to TBaseFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPseudonymsFilter: TBaseFilter
    {
        public TDateRange date;
        public string pseudonym;
    }
}
