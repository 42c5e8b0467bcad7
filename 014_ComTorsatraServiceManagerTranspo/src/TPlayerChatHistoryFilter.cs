/*
 * Filter on TBaseFilter that narrows chat history to one player TGuid and a date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerChatHistoryFilter : TBaseFilter
    {
        public TDateRange dateRange;
        public TGuid playerId;
    }
}
