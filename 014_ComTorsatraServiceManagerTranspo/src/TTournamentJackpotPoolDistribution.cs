/*
 * An array of percentages paired with a seat count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentJackpotPoolDistribution: TBaseTransportObject
    {
        public TDecimal[] percents;
        public int seats;
    }
}
