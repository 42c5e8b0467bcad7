/*
 * Editor configuration for one game type, held in TContestEditorConfig.hclGameTypeConfigs: its
 * combination list and a flag for showing both pocket cards.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class THclGameTypeConfig : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TCombination[] combinations;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameType;
    
    public bool showBothPocketCardsFlag;
    
    public THclGameTypeConfig()
    {
    }
  }
}
