/*
 * Casino mission for a winning streak, adding only an int rounds count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TGetWinningStreakInCasinoGamesMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractCasinoGameMission
  {
    public int rounds;
    
    public TGetWinningStreakInCasinoGamesMission()
    {
    }
  }
}
