/*
 * Searches requested reports by completion and request date ranges, initiators, report types and
 * statuses.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRequestedReportsFilter
        : TBaseFilter
    {
        public TDateRange completed;

        public TInitiatorFilter[] initiators;

        public TGuid[] reportType;

        public TDateRange requested;

        public TGuid[] status;
    }
}
