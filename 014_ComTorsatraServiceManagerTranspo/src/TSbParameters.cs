/*
 * Contest parameters given as an array of TSbExpressionRow condition and formula pairs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TSbParameters : Com.Torsatra.ServiceManager.TransportLayer.TAbstractContestSettingParameters
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TSbExpressionRow[] rows;
    
    public TSbParameters()
    {
    }
  }
}
