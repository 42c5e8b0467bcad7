/*
 * Extends the id list filter with counter types, period types and a date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPeriodicCountersFilter : TIdListFilter
    {
        public TGuid[] counterTypes;
        public TDateRange dateRange;
        public TGuid[] periodTypes;
    }
}
