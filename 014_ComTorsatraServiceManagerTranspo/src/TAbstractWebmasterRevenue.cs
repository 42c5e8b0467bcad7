/*
 * Extends TAbstractRevenue with the TCampaign the revenue belongs to.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractWebmasterRevenue : TAbstractRevenue
    {
        public TCampaign campaign;
    }
}
