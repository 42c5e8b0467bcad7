/*
 * Paged filter for bot poker sessions by date period, game names, opponent nick, stake range,
 * strategy name mask and table name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBotPokerSessionFilter : TBaseFilter
    {
        public TDateRange datePeriod;
        public string[] gameNames;
        public string opponentNick;
        public TDecimalRange stakes;
        public string strategyNameMask;
        public string tableName;
    }
}
