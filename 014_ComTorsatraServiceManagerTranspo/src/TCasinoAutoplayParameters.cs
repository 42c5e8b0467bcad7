/*
 * Configures casino autoplay with an enabled switch, allowed maximum spin counts, and single-win
 * and total-loss limits.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCasinoAutoplayParameters : TBaseTransportObject
    {
        public bool enabled;
        public int[] maximumSpins;
        public TCasinoAutoplayLimit singleWinLimits;
        public TCasinoAutoplayLimit totalLossLimits;
    }
}
