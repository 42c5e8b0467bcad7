/*
 * Root of the mission hierarchy: mission data shared by each specific mission subclass. It is also
 * the element type of TMbParameters.missions.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TAbstractMission : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TLocalizedString[] descriptions;
    
    public bool hidden;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TAbstractBonusSetting instantPrize;
    
    /// <summary>
    /// A plain int, so a new object holds 0 and an unset value cannot be told apart from zero.
    /// </summary>
    public int maxHitsPerParticipant;
    
    public int missionNumber;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal missionPoints;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid missionType;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLocalizedString[] names;
    
    public bool paused;
    
    public TAbstractMission()
    {
    }
  }
}
