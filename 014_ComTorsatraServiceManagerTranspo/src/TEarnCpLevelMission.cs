/*
 * Mission whose one added field is the cpLevel identifier.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TEarnCpLevelMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid cpLevel;
    
    public TEarnCpLevelMission()
    {
    }
  }
}
