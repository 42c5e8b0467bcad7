/*
 * Configuration bundle for the contest editor: four expression-editor configs, per-game-type
 * config arrays named after the Hcl, Hhb and Scl parameter types, and the list of mission types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestEditorConfig : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    /// <summary>
    /// The four TSbContestExpressionEditorConfig fields share one type and differ only by name; a
    /// new object leaves all of them null.
    /// </summary>
    public Com.Torsatra.ServiceManager.TransportLayer.TSbContestExpressionEditorConfig csbExpressionEditorConfig;
    
    public Com.Torsatra.ServiceManager.TransportLayer.THclGameTypeConfig[] hclGameTypeConfigs;
    
    public Com.Torsatra.ServiceManager.TransportLayer.THhbGameTypeConfig[] hhbGameTypeConfigs;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMissionType[] missionTypes;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TSbContestExpressionEditorConfig psbExpressionEditorConfig;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TSclGameTypeConfig[] sclGameTypeConfigs;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TSbContestExpressionEditorConfig tbExpressionEditorConfig;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TSbContestExpressionEditorConfig tltExpressionEditorConfig;
    
    public TContestEditorConfig()
    {
    }
  }
}
