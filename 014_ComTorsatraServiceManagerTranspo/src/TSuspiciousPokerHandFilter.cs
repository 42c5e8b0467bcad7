/*
 * Hand filter with one date range, money ranges, TGuid and string arrays, and three gamer fields
 * for login, nickname or short id; suspiciousHandAttributes is a plain TGuid array, while
 * tableAttributes uses TAttributeState.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSuspiciousPokerHandFilter: TBaseFilter
    {
        public TDateRange date;
        public string[] faces;
        public string[] gameNames;
        public TDecimalRange highStake;
        public TDecimalRange loss;
        public THistoryGamerLogin playerLogin;
        public THistoryGamerNickname playerNickname;
        public THistoryGamerShortId playerShortId;
        public TGuid[] players;
        public TDecimalRange rake;
        public TDecimalRange rakedHandsPercent;
        public TIntRange seats;
        public TGuid[] suspiciousHandAttributes;
        public TAttributeState[] tableAttributes;
    }
}
