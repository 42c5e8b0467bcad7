/*
 * Cash-drop prize variant carrying a money prize pool and per-wallet points multipliers. The
 * multipliers array is null on a new object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TCashDropPrizePoolPrizes : Com.Torsatra.ServiceManager.TransportLayer.TAbstractCashDropPrizes
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TPointsMultipliers[] multipliers;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney prizePool;
    
    public TCashDropPrizePoolPrizes()
    {
    }
  }
}
