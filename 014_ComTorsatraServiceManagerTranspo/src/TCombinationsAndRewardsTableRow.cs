/*
 * One row of a combination reward table: the combination identifier and nullable point values for
 * fold, loss and win, where null differs from zero.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TCombinationsAndRewardsTableRow : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid combination;
    
    public System.Nullable<int> pointsForFold;
    
    public System.Nullable<int> pointsForLoss;
    
    public System.Nullable<int> pointsForWin;
    
    public TCombinationsAndRewardsTableRow()
    {
    }
  }
}
