/*
 * Holds a code for the single bot strategy type, goldjackpot.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBotStrategyTypes: TBaseTransportObject
    {
        public int goldjackpot;
    }
}
