/*
 * Filter for contest rankings, extending TBaseFilter: a contest identifier, a player login and
 * short id, and a decimal range over points.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestRanksFilter : Com.Torsatra.ServiceManager.TransportLayer.TBaseFilter
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contest;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLogin playerLogin;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPlayerShortId playerShortId;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange points;
    
    public TContestRanksFilter()
    {
    }
  }
}
