/*
 * Row of a lottery points table: a combination identifier with nullable ticket counts for win and
 * loss, where null differs from zero.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TLotteryPointsTableRow : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid combination;
    
    public System.Nullable<int> ticketsForLoss;
    
    public System.Nullable<int> ticketsForWin;
    
    public TLotteryPointsTableRow()
    {
    }
  }
}
