/*
 * Query filter for the history rows: range fields bound numeric and date columns, arrays list
 * allowed values, and three gamer fields match a player by login, nickname or short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTournamentStatisticsHistoryFilter: TBaseFilter
    {
        public TDecimalRange buyInCost;
        public string[] faces;
        public TDateRange finishDate;
        public string[] gameNames;
        public TAttributeState[] handAttributes;
        public THistoryGamerLogin playerLogin;
        public THistoryGamerNickname playerNickname;
        public THistoryGamerShortId playerShortId;
        public TGuid[] players;
        public TIntRange seats;
        public TDateRange startDate;
        public string[] tags;
        public TAttributeState[] tournamentAttributes;
        public TGuid[] tournamentTypes;
    }
}
