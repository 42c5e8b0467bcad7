/*
 * Wraps an array of TJackpot together with one double jackpotsPercent value.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJackpots : TBaseTransportObject
    {
        public TJackpot[] jackpots;
        public double jackpotsPercent;
    }
}
