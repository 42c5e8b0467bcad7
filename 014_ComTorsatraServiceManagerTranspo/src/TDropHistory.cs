/*
 * One entry of cash-drop history: a nullable date, a player count, prizes as a TContestTotalPaid
 * and a status identifier. TDropsView.history holds these entries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TDropHistory : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public System.Nullable<System.DateTime> date;
    
    public int players;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaid prizes;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid status;
    
    public TDropHistory()
    {
    }
  }
}
