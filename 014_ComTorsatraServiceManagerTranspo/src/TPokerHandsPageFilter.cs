/*
 * Selects poker hands by game session, hand, table and tournament ids and a period.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerHandsPageFilter : TBaseFilter
    {
        public TGuid gameSessionId;
        public TGuid handId;
        public TDateRange period;
        public TGuid tableId;
        public TGuid tournamentId;
    }
}
