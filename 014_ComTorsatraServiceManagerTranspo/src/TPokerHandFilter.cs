/*
 * Selects poker hands by table, hand, tournament or game session id, player login, nickname or
 * short id, period, hand or match number pattern, match and hand number ranges, entry number,
 * player positions, table attributes and a fraud filter; the rummy hand filter reuses it
 * unchanged.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerHandFilter : TBaseFilter
    {
        public TGuid tableId;
        public TGuid handId;
        public TGamerLogin login;
        public TGamerNickname nickname;
        public TGamerShortId shortId;
        public TDateRange period;
        public long? handOrMatchNumberPattern;
        public TFraudFilter fraudFilter;
        public int? entryNumber;
        public TGuid gameSessionId;
        public TLongRange matchNumbers;
        public TLongRange numbers;
        public TGuid[] playerPositions;
        public TAttributeState[] tableAttributes;
        public TGuid tournamentId;
    }
}
