/*
 * Base for bonus rewards: an expiration object and a locked flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBonusReward : TBaseTransportObject
    {
        public TExpiration expiration;
        public bool locked;
    }
}
