/*
 * Editor configuration for one game type, listed in TContestEditorConfig.hhbGameTypeConfigs:
 * minimum combinations and a pocket-card display flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class THhbGameTypeConfig : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameType;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TCombination[] minCombinations;
    
    public bool showBothPocketCardsFlag;
    
    public THhbGameTypeConfig()
    {
    }
  }
}
