/*
 * Pairs a found TUser with the TUser recorded as its referrer.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TFoundUser : TIdentifiableTransportObject
    {
        public TUser referrer;
        public TUser user;
    }
}
