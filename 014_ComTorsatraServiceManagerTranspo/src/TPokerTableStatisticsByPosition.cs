/*
 * Adds a playerPosition TGuid to TPokerGameStatistics, so each row covers one position.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTableStatisticsByPosition : TPokerGameStatistics
    {
        public TGuid playerPosition;
    }
}
