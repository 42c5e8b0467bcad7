/*
 * Holds one integer setting, maxLossChain.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TComfortablePlay : TBaseTransportObject
    {
        public int maxLossChain;
    }
}
