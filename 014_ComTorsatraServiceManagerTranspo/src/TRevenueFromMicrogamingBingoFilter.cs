/*
 * Narrows this revenue report by remote system ids and reporting period.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenueFromMicrogamingBingoFilter
        : TReportFilter
    {
        public TGuid[] remoteSystemIds;

        public TDateRange reportingPeriod;
    }
}
