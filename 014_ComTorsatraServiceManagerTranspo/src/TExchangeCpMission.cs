/*
 * Mission with an int cp amount, an inSingleEvent flag and an array of target pocket identifiers.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TExchangeCpMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    public int cp;
    
    public bool inSingleEvent;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] targetPockets;
    
    public TExchangeCpMission()
    {
    }
  }
}
