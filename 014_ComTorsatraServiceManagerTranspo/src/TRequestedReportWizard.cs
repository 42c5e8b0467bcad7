/*
 * Pairs a report type guid with its TReportFilter request criteria.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRequestedReportWizard
        : TIdentifiableTransportObject
    {
        public TReportFilter filter;

        public TGuid reportType;
    }
}
