/*
 * Points table row: decimal points with nullable places and percents, so either can be left null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TTltPointsTableRow : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public System.Nullable<int> percents;
    
    public System.Nullable<int> places;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal points;
    
    public TTltPointsTableRow()
    {
    }
  }
}
