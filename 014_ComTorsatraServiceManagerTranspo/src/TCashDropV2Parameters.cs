/*
 * Second cash-drop parameter set: a drop count, a rake threshold, a nullable raked-hands count and
 * a close-after-last-drop flag. Its prize settings can be any TAbstractCashDropPrizes subclass.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TCashDropV2Parameters : Com.Torsatra.ServiceManager.TransportLayer.TAbstractContestSettingParameters
  {
    public bool closeAfterLastDrop;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney generatedRake;
    
    public int prizeDropsNumber;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TAbstractCashDropPrizes prizeSettings;
    
    public System.Nullable<int> rakedHands;
    
    public TCashDropV2Parameters()
    {
    }
  }
}
