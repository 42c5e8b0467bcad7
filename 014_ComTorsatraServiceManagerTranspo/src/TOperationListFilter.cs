/*
 * Adds nothing to TWalletsRepPeriodFilter; many operation filters here derive from it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOperationListFilter : TWalletsRepPeriodFilter
    {

    }
}
