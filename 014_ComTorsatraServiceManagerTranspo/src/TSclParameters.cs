/*
 * Contest parameters for one combination: game type, combination identifier, optional betting
 * round, minimum decimal rake, pocket-card constraints and hand conditions. A null bettingRound
 * means no round was given, which differs from round 0.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TSclParameters : Com.Torsatra.ServiceManager.TransportLayer.TAbstractContestSettingParameters
  {
    public System.Nullable<int> bettingRound;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid combination;
    
    public bool combinationMustIncludePocketCards;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameType;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal minRake;
    
    public bool minThreeActivePlayers;
    
    public bool playerMustGoToShowdown;
    
    public string pocketCard1;
    
    public string pocketCard2;
    
    public bool pocketCardsPaired;
    
    public bool pocketCardsSuited;
    
    public TSclParameters()
    {
    }
  }
}
