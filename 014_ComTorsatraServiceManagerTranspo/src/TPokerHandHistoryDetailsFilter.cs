/*
 * Points at one poker hand's history details through hand, table and tournament ids and a nullable
 * hand number.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerHandHistoryDetailsFilter : TBaseFilter
    {
        public TGuid handId;
        public long? handNumber;
        public TGuid tableId;
        public TGuid tournamentId;
    }
}
