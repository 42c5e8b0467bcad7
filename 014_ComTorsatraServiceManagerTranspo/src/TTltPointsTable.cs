/*
 * Points table with a condition string: rows of places or percents with points, and a separate
 * decimal points value for losers.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TTltPointsTable : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public string condition;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal losersPoints;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TTltPointsTableRow[] rows;
    
    public TTltPointsTable()
    {
    }
  }
}
