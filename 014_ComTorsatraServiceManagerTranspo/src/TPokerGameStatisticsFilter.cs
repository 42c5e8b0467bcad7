/*
 * Extends TPlayerPokerGameStatisticsFilter with a list of faces and player lookup by login,
 * nickname or short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerGameStatisticsFilter : TPlayerPokerGameStatisticsFilter
    {
        public string[] faces;
        public THistoryGamerLogin playerLogin;
        public THistoryGamerNickname playerNickname;
        public THistoryGamerShortId playerShortId;
    }
}
