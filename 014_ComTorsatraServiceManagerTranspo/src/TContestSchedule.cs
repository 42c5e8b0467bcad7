/*
 * Contest schedule: local start and finish date-times, an activity window given as two local
 * times, a time zone, a type identifier and an optional periods count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TContestSchedule : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TLocalTime activityPeriodFrom;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLocalTime activityPeriodTo;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLocalDateTime finishDate;
    
    /// <summary>
    /// Nullable, so null means no count was given, as opposed to zero periods.
    /// </summary>
    public System.Nullable<int> periodsCount;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLocalDateTime startDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TTimezone timezone;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid type;
    
    public TContestSchedule()
    {
    }
  }
}
