/*
 * Filter over the session fields: each numeric column has a range of matching kind (TLongRange for
 * elapsed time, TIntRange for counts, TDecimalRange for money and ratios), while arrays list the
 * allowed faces, games, players and tags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSuspiciousPokerGameSessionFilter: TBaseFilter
    {
        public TLongRange elapsedTime;
        public string[] faces;
        public TDateRange finishDate;
        public TDecimalRange foldPfAfterR;
        public string[] gameNames;
        public TIntRange hands;
        public TDecimalRange highStake;
        public TDecimalRange loss;
        public TDecimalRange lossPercent;
        public TIntRange maxPlayers;
        public TDecimalRange pfr;
        public TGuid[] players;
        public TDecimalRange rake;
        public TDecimalRange rakedHandsPercent;
        public TIntRange seats;
        public TDateRange startDate;
        public TAttributeState[] tableAttributes;
        public string[] tags;
        public TDecimalRange vpip;
        public TDecimalRange won;
        public TDecimalRange wonPercent;
    }
}
