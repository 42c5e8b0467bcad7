/*
 * Prize total as a list of rows, each a TContestTotalPaidAbstractRow subclass for money, tickets,
 * groups or other prizes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestTotalPaid : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaidAbstractRow[] rows;
    
    public TContestTotalPaid()
    {
    }
  }
}
