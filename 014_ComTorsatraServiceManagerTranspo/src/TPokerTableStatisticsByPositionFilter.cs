/*
 * Extends TPokerGameStatisticsFilter with a list of player position TGuids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTableStatisticsByPositionFilter : TPokerGameStatisticsFilter
    {
        public TGuid[] playerPositions;
    }
}
