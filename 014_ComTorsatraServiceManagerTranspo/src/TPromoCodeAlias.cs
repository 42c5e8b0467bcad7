/*
 * One promo code alias: its name string and status id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPromoCodeAlias : TBaseTransportObject
    {
        public string name;
        public TGuid status;
    }
}
