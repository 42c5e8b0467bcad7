/*
 * Paged filter for bot poker hands by date period, game session id, an optional hand number and
 * the opponent's nick.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBotPokerHandFilter : TBaseFilter
    {
        public TDateRange datePeriod;
        public TGuid gameSessionGuid;
        public long? handNumber;
        public string opponentNick;
    }
}
