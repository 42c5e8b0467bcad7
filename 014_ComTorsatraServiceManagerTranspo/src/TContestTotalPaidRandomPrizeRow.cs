/*
 * Prize-total row for a random prize, identified by name and counted.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestTotalPaidRandomPrizeRow : Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaidAbstractRow
  {
    public int count;
    
    public string name;
    
    public TContestTotalPaidRandomPrizeRow()
    {
    }
  }
}
