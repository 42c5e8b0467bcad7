/*
 * Extends TPlayerPokerTournamentStatisticsFilter with faces and player lookup by login, nickname
 * or short id, matching the fields TPokerGameStatisticsFilter adds.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTournamentStatisticsFilter : TPlayerPokerTournamentStatisticsFilter
    {
        public string[] faces;
        public THistoryGamerLogin playerLogin;
        public THistoryGamerNickname playerNickname;
        public THistoryGamerShortId playerShortId;
    }
}
