/*
 * Mission to earn a decimal amount of comp points, with table and tournament filters and an
 * inSingleEvent flag that starts false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TEarnCompPointsMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal cpAmount;
    
    public bool inSingleEvent;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid tablesFilter;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid tournamentsFilter;
    
    public TEarnCompPointsMission()
    {
    }
  }
}
