/*
 * Base for casino-game missions. It extends TAbstractMission with a games filter and per-currency
 * minimum bets per round.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TAbstractCasinoGameMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid gamesFilter;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TCurrencyMoney[] minBetPerRound;
    
    public TAbstractCasinoGameMission()
    {
    }
  }
}
