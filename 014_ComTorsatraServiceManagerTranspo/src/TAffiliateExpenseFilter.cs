/*
 * Extends TUserFilter with a date range period and a wallet.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAffiliateExpenseFilter : TUserFilter
    {
        public TDateRange period;
        public TGuid wallet;
    }
}
