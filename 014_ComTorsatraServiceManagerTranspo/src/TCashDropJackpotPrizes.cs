/*
 * Jackpot form of cash-drop prizes: amount, fee, fee cap, pot share, wallet type and points
 * multipliers.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TCashDropJackpotPrizes : Com.Torsatra.ServiceManager.TransportLayer.TAbstractCashDropPrizes
  {
    /// <summary>
    /// These are TDecimal, while the same-named fields on TCashDropParameters are TMoney, so
    /// copying between the two types needs a conversion.
    /// </summary>
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal jackpotAmount;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal jackpotFee;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal jackpotMaxFee;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal jackpotPartOfPot;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid jackpotWalletType;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPointsMultipliers[] multipliers;
    
    public TCashDropJackpotPrizes()
    {
    }
  }
}
