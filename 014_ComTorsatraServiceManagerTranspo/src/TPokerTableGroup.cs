/*
 * Totals for a group of tables: counts of tables, sessions, hands and unique players, an average
 * session duration as a long, money totals, bbjWinStats entries, and the group's
 * TPokerTableGroupSettings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTableGroup : TIdentifiableTransportObject
    {
        public TMoney allInCashoutRevenue;
        public long avgSessionDuration;
        public TBbjWinStats[] bbjWinStats;
        public TMoney compPoints;
        public int hands;
        public TMoney jackpotFee;
        public TMoney pot;
        public TMoney rake;
        public int sessionsCount;
        public TPokerTableGroupSettings settings;
        public int tablesCount;
        public int uniquePlayers;
    }
}
