/*
 * Single cash-drop bonus row pairing a decimal threshold with a prize. maxPrizes is nullable, so
 * null stays distinct from an explicit zero.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TCashDropBonusTabRow : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public System.Nullable<int> maxPrizes;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TAbstractBonusSetting prize;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal threshold;
    
    public TCashDropBonusTabRow()
    {
    }
  }
}
