/*
 * Empty base type for the row kinds held in TContestTotalPaid.rows.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestTotalPaidAbstractRow : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public TContestTotalPaidAbstractRow()
    {
    }
  }
}
