/*
 * One expression row pairing a condition string with a formula string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TSbExpressionRow : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public string condition;
    
    public string formula;
    
    public TSbExpressionRow()
    {
    }
  }
}
