/*
 * Empty base type. TRequestedReportWizard.filter is typed as TReportFilter, so any report filter
 * subclass fits there.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TReportFilter
        : TBaseTransportObject
    {
    }
}
