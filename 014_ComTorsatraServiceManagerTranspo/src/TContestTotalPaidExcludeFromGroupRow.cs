/*
 * Prize-total row recording a count tied to a player group name; it is the exclude counterpart of
 * the include-to-group row.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestTotalPaidExcludeFromGroupRow : Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaidAbstractRow
  {
    public int count;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPlayerGroupName group;
    
    public TContestTotalPaidExcludeFromGroupRow()
    {
    }
  }
}
