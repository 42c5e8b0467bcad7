/*
 * Has the same two fields as TGameBalanceForCoinsFilter, under TReportFilterView.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameBalanceForCoinsFilterView
        : TReportFilterView
    {
        public TDateRange reportPeriod;

        public TGuid wallet;
    }
}
