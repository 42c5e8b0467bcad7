/*
 * Betting round entry with a display name and an int number.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TSclBettingRound : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public string name;
    
    public int number;
    
    public TSclBettingRound()
    {
    }
  }
}
