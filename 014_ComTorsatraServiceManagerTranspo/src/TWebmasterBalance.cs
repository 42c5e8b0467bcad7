/*
 * Pairs a webmaster with its TMoney balance.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterBalance : TIdentifiableTransportObject
    {
        public TMoney balance;
        public TWebmaster webmaster;
    }
}
