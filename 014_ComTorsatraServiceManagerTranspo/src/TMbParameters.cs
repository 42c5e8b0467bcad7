/*
 * Contest parameters holding a mixed array of mission subclasses and a hideLeaderboard flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TMbParameters : Com.Torsatra.ServiceManager.TransportLayer.TAbstractContestSettingParameters
  {
    public bool hideLeaderboard;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission[] missions;
    
    public TMbParameters()
    {
    }
  }
}
