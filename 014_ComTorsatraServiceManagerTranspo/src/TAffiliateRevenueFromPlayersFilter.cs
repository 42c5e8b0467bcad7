/*
 * Declares no members, so it carries exactly the TRevenueFromPlayersFilter fields under its own
 * type name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAffiliateRevenueFromPlayersFilter : TRevenueFromPlayersFilter
    {

    }
}
