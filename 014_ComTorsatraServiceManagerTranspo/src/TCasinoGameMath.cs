/*
 * Game math subtype that adds an array of allowed payout percentages.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCasinoGameMath : TAbstractGameMath
    {
        public double[] allowedPayoutPercents;
    }
}
