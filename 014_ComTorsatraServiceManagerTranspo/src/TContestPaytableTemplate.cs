/*
 * Named paytable template whose prizes array holds TPaytableRecord entries mapping place and point
 * ranges to a prize.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestPaytableTemplate : Com.Torsatra.ServiceManager.TransportLayer.TIdentifiableTransportObject
  {
    public string name;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPaytableRecord[] prizes;
    
    public TContestPaytableTemplate()
    {
    }
  }
}
