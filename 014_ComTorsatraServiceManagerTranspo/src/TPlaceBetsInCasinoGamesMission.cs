/*
 * Casino mission for placing bets: a money bets value and a decimal minimum bet for the internal
 * wallet.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TPlaceBetsInCasinoGamesMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractCasinoGameMission
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney bets;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal minBetPerRoundForInternalWallet;
    
    public TPlaceBetsInCasinoGamesMission()
    {
    }
  }
}
