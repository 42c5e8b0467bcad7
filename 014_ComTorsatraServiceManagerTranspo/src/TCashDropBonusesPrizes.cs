/*
 * Cash-drop prize variant with a single bonus prize and an optional cap; a null maxPrizes means no
 * value was given.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TCashDropBonusesPrizes : Com.Torsatra.ServiceManager.TransportLayer.TAbstractCashDropPrizes
  {
    public System.Nullable<int> maxPrizes;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TAbstractBonusSetting prize;
    
    public TCashDropBonusesPrizes()
    {
    }
  }
}
