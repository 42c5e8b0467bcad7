/*
 * Webmaster revenue entry whose source is the referred TPlayer.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenueFromPlayers : TAbstractWebmasterRevenue
    {
        public TPlayer referredPlayer;
    }
}
