/*
 * Casino mission adding only an int rounds count to play.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TPlayRoundInCasinoGamesMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractCasinoGameMission
  {
    public int rounds;
    
    public TPlayRoundInCasinoGamesMission()
    {
    }
  }
}
