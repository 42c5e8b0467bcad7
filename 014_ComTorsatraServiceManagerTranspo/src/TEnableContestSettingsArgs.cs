/*
 * Arguments for enabling a contest setting over a period: the settings identifier, local start and
 * finish date-times, and a time zone.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TEnableContestSettingsArgs : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TLocalDateTime finishDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid settingsId;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLocalDateTime startDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TTimezone timezone;
    
    public TEnableContestSettingsArgs()
    {
    }
  }
}
