/*
 * Adds a nullable hand count and linked IPs to the pair statistics.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentOpponentStatisticsDetails: TTournamentOpponentStatistics
    {
        public long? handsNumber;
        public TOpponentIp[] linkedIps;
    }
}
