/*
 * Empty base type. TRequestedReport.filter is typed as TReportFilterView, so any view subclass can
 * be stored there.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TReportFilterView
        : TBaseTransportObject
    {
    }
}
