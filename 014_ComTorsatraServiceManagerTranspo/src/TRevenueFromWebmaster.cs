/*
 * Webmaster revenue entry whose source is another referred TWebmaster.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenueFromWebmaster : TAbstractWebmasterRevenue
    {
        public TWebmaster referredWebmaster;
    }
}
