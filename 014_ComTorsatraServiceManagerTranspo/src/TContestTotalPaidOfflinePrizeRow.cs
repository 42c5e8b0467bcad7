/*
 * Prize-total row for an offline prize, given as free text with a count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestTotalPaidOfflinePrizeRow : Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaidAbstractRow
  {
    public int count;
    
    public string prize;
    
    public TContestTotalPaidOfflinePrizeRow()
    {
    }
  }
}
