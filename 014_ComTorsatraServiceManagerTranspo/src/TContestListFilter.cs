/*
 * Filter for listing contests, extending TIdListFilter. It holds arrays of type, schedule,
 * setting, status and user identifiers, along with date ranges, attributes, a name and player
 * identity. The nullable visible flag lets a filter leave visibility unset, and arrays start null
 * rather than empty.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TContestListFilter : Com.Torsatra.ServiceManager.TransportLayer.TIdListFilter
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TAttributeState[] attributes;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] contestTypes;
    
    /// <summary>
    /// finishDate and startDate are TDateRange values, not single dates.
    /// </summary>
    public Com.Torsatra.ServiceManager.TransportLayer.TDateRange finishDate;
    
    public string name;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLogin playerLogin;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPlayerShortId playerShortId;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] schedules;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] settings;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDateRange startDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] status;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] userIds;
    
    public System.Nullable<bool> visible;
    
    public TContestListFilter()
    {
    }
  }
}
