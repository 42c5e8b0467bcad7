/*
 * Holds three long values: allowed time, number of games and time limits.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TFreeGameSettings : TIdentifiableTransportObject
    {
        public long allowTime;
        public long gamesNumber;
        public long timeLimits;
    }
}
