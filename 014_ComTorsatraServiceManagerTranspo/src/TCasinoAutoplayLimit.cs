/*
 * Pairs an enabled flag with an array of integer limit values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCasinoAutoplayLimit : TBaseTransportObject
    {
        public bool enabled;
        public int[] limits;
    }
}
