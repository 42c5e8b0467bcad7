/*
 * Identifies a poker match by its long number together with table and tournament ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerMatchHistoryDetailsFilter : TBaseFilter
    {
        public long matchNumber;
        public TGuid tableId;
        public TGuid tournamentId;
    }
}
