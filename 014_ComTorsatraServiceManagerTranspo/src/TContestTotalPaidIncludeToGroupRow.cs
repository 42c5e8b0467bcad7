/*
 * Prize-total row recording a count for a player group name; it has the same fields as the
 * exclude-from-group row.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestTotalPaidIncludeToGroupRow : Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaidAbstractRow
  {
    public int count;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPlayerGroupName group;
    
    public TContestTotalPaidIncludeToGroupRow()
    {
    }
  }
}
