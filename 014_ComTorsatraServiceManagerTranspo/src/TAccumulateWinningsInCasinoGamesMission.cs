/*
 * Casino mission for accumulated winnings. Besides the inherited per-currency minBetPerRound
 * array, it carries a single decimal minimum for the internal wallet.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TAccumulateWinningsInCasinoGamesMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractCasinoGameMission
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal minBetPerRoundForInternalWallet;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney wins;
    
    public TAccumulateWinningsInCasinoGamesMission()
    {
    }
  }
}
