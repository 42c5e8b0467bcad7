/*
 * Short reference to a contest (name, status, nullable finish date), embedded in the settings and
 * wizard records.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TCurrentContest : Com.Torsatra.ServiceManager.TransportLayer.TIdentifiableTransportObject
  {
    public System.Nullable<System.DateTime> finishDate;
    
    public string name;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid status;
    
    public TCurrentContest()
    {
    }
  }
}
