/*
 * Four independent int counters for the active, failed, locked and pending states, each 0 on a new
 * object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TWebmasterStatuses : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public int active;
    
    public int failed;
    
    public int locked;
    
    public int pending;
    
    public TWebmasterStatuses()
    {
    }
  }
}
