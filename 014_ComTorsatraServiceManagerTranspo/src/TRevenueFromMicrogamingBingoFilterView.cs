/*
 * Takes the same criteria as its request filter, plus an allRemoteSystems flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenueFromMicrogamingBingoFilterView
        : TReportFilterView
    {
        public bool allRemoteSystems;

        public TGuid[] remoteSystemIds;

        public TDateRange reportingPeriod;
    }
}
