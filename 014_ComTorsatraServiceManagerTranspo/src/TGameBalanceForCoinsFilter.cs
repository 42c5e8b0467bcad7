/*
 * Limits the coins game balance report to one wallet and a reporting period.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameBalanceForCoinsFilter
        : TReportFilter
    {
        public TDateRange reportPeriod;

        public TGuid wallet;
    }
}
