/*
 * Filter for the token maintenance report, extending TBaseFilter: date ranges over obtain,
 * expiration and close dates and an array of status identifiers, matching the TTamperToken fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TTamperTokensMaintenanceReportFilter : Com.Torsatra.ServiceManager.TransportLayer.TBaseFilter
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TDateRange closeDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDateRange expirationDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDateRange obtainDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] status;
    
    public TTamperTokensMaintenanceReportFilter()
    {
    }
  }
}
