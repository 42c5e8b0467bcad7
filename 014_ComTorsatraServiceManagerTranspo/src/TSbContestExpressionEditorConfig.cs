/*
 * Expression-editor setup: condition objects and formula parameter names, both arrays that start
 * null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TSbContestExpressionEditorConfig : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TConditionObject[] conditionObjects;
    
    public string[] formulaParameters;
    
    public TSbContestExpressionEditorConfig()
    {
    }
  }
}
