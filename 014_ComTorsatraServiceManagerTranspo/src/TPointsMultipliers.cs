/*
 * Wallet-scoped list of threshold multipliers, each pairing a chip threshold with a decimal
 * multiplier.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TPointsMultipliers : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TThresholdMultiplier[] multipliers;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid wallet;
    
    public TPointsMultipliers()
    {
    }
  }
}
