/*
 * Holds a payout percentage and flags for which play options are supported and whether that
 * percentage is used.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractGameMath : TBaseTransportObject
    {
        public double payoutPercent;
        public bool supportsComfortablePlay;
        public bool supportsNaturalGame;
        public bool supportsPayoutPercent;
        public bool usePayoutPercent;
    }
}
