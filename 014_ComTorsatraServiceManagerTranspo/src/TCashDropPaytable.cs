/*
 * Cash-drop payout summary attached to TContestSettings: a prize type, a money amount and whether
 * a jackpot is active.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TCashDropPaytable : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public bool activeJackpot;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney amount;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid prizeType;
    
    public TCashDropPaytable()
    {
    }
  }
}
