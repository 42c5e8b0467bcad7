/*
 * Slot mission counting prizes. It has flags for which events count and a nullable minimum
 * multiplier that stays null when not set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TGetSpecificPrizeInSlotGamesMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractCasinoGameMission
  {
    public bool countBonusGame;
    
    public bool countFreeSpin;
    
    public bool countMultiplier;
    
    public System.Nullable<int> minMultiplier;
    
    public int prizes;
    
    public TGetSpecificPrizeInSlotGamesMission()
    {
    }
  }
}
