/*
 * Has the same criteria as TBotPokerSessionFilter, except that it selects by botNick in place of a
 * strategy name mask.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBotStrategyPokerSessionFilter : TBaseFilter
    {
        public string botNick;
        public TDateRange datePeriod;
        public string[] gameNames;
        public string opponentNick;
        public TDecimalRange stakes;
        public string tableName;
    }
}
