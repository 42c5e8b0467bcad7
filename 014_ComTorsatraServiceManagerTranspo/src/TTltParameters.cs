/*
 * Contest parameters combining per-wallet points multipliers with an array of TTltPointsTable
 * entries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TTltParameters : Com.Torsatra.ServiceManager.TransportLayer.TAbstractContestSettingParameters
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TPointsMultipliers[] pointsMultipliers;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TTltPointsTable[] tables;
    
    public TTltParameters()
    {
    }
  }
}
