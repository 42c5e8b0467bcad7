/*
 * Mission for entering the lobby, narrowed by arrays of operating-system and session-client type
 * identifiers; both arrays start null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TEnterLobbyMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] operatingSystemTypes;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] sessionClientTypes;
    
    public TEnterLobbyMission()
    {
    }
  }
}
