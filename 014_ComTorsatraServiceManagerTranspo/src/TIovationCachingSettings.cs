/*
 * Caching rule for one result type: an enabled flag and an expiration in milliseconds that can be
 * null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TIovationCachingSettings : TBaseTransportObject
    {
        public bool enabled;
        public long? expirationMillis;
        public TGuid resultType;
    }
}
