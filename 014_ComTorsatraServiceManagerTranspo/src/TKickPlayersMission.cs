/*
 * Mission to knock out players in tournaments: a kickout count, a tournaments filter and an
 * inSingleEvent flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TKickPlayersMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    public bool inSingleEvent;
    
    public int kickoutsNumber;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid tournamentsFilter;
    
    public TKickPlayersMission()
    {
    }
  }
}
