/*
 * Mission to get a specific hand combination: game type, combination, count and optional betting
 * round, plus pocket-card constraints and boolean conditions. Its combination and pocket-card
 * fields repeat those in TSclParameters.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TGetSpecificCombinationMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    /// <summary>
    /// Nullable, so null leaves the round unset instead of meaning round 0.
    /// </summary>
    public System.Nullable<int> bettingRound;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid combination;
    
    public bool combinationMustIncludePocketCards;
    
    public int combinationsNumber;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameType;
    
    public bool minThreeActivePlayers;
    
    public bool mustBeRaked;
    
    public bool playerMustGoToShowdown;
    
    public bool playerMustWin;
    
    public string pocketCard1;
    
    public string pocketCard2;
    
    public bool pocketCardsPaired;
    
    public bool pocketCardsSuited;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid tablesFilter;
    
    public TGetSpecificCombinationMission()
    {
    }
  }
}
