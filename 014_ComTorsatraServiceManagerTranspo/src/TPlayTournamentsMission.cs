/*
 * Tournament mission: a tournament count and filter, plus a playerMust identifier with its own int
 * playerMustNumber. A new object leaves both counts at 0.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TPlayTournamentsMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid playerMust;
    
    public int playerMustNumber;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid tournamentsFilter;
    
    public int tournamentsNumber;
    
    public TPlayTournamentsMission()
    {
    }
  }
}
