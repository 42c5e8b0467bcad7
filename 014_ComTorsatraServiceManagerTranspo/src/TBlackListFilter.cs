 
/*
 * Paged blacklist filter by date range, player ids, type ids and a value string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBlackListFilter : TBaseFilter
    {
        public TDateRange dateRange;
        public TGuid[] players;
        public TGuid[] typesIdList;
        public string value;
    }
}
