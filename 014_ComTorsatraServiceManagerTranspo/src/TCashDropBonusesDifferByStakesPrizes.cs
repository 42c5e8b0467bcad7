/*
 * Cash-drop prize variant holding an array of TCashDropBonusTab, each tied to a wallet, so bonuses
 * can differ by stake.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TCashDropBonusesDifferByStakesPrizes : Com.Torsatra.ServiceManager.TransportLayer.TAbstractCashDropPrizes
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusTab[] tabs;
    
    public TCashDropBonusesDifferByStakesPrizes()
    {
    }
  }
}
