/*
 * Threshold and multiplier pair: a TChips threshold with a TDecimal multiplier, the elements of
 * TPointsMultipliers.multipliers.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TThresholdMultiplier : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal multiplier;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TChips threshold;
    
    public TThresholdMultiplier()
    {
    }
  }
}
