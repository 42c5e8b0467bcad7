/*
 * Participant record for one user in one contest. It joins contest facts (name, type, status,
 * setting, schedule type, dates) with the participant's own place, points, status, prizes and
 * creator. contestStatus and status are separate fields and can hold different values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TContestParticipant : Com.Torsatra.ServiceManager.TransportLayer.TIdentifiableTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestId;
    
    public string contestName;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestScheduleType;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestSettingId;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestStatus;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestType;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TInitiator creator;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TTextSource[] details;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaid finalPrize;
    
    public System.Nullable<System.DateTime> finishDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaid instantPrize;
    
    /// <summary>
    /// place is a plain int that starts at 0 on a new object; placeFixed is a separate flag beside
    /// it.
    /// </summary>
    public int place;
    
    public bool placeFixed;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal points;
    
    public System.Nullable<System.DateTime> registrationDate;
    
    public System.Nullable<System.DateTime> startDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid status;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TUser user;
    
    public TContestParticipant()
    {
    }
  }
}
