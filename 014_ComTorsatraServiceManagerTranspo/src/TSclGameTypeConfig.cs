/*
 * Per-game-type editor configuration listed in TContestEditorConfig.sclGameTypeConfigs: caption,
 * betting rounds, combinations, and flags for pocket cards and a deck starting from 6.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TSclGameTypeConfig : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TSclBettingRound[] bettingRounds;
    
    public string caption;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TCombination[] combinations;
    
    public bool deckStartsFrom6;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameType;
    
    public bool hasPocketCards;
    
    public TSclGameTypeConfig()
    {
    }
  }
}
