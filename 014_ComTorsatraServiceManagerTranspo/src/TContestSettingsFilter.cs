/*
 * Filter for contest settings, extending TBaseFilter: a single guid, a name, date ranges, and
 * arrays of contest types, schedules and statuses, all null on a new object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestSettingsFilter : Com.Torsatra.ServiceManager.TransportLayer.TBaseFilter
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] contestTypes;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDateRange finishDate;
    
    /// <summary>
    /// A single identifier, unlike the array-valued fields around it.
    /// </summary>
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid guid;
    
    public string name;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] schedules;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDateRange startDate;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] status;
    
    public TContestSettingsFilter()
    {
    }
  }
}
