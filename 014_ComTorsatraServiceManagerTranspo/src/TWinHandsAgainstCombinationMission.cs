/*
 * Mission to win hands against a combination: game type, combination, hand count, tables filter,
 * pocket-card constraints and boolean conditions. It shares its combination and pocket-card fields
 * with TGetSpecificCombinationMission, but it has no betting round and uses onlyRakedHands instead
 * of mustBeRaked.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TWinHandsAgainstCombinationMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid combination;
    
    public bool combinationMustIncludePocketCards;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameType;
    
    public int handsNumber;
    
    public bool minThreeActivePlayers;
    
    public bool onlyRakedHands;
    
    public string pocketCard1;
    
    public string pocketCard2;
    
    public bool pocketCardsPaired;
    
    public bool pocketCardsSuited;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid tablesFilter;
    
    public TWinHandsAgainstCombinationMission()
    {
    }
  }
}
