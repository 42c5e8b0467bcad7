/*
 * Lottery ticket owner identity: face, full name, nickname and phone, all plain strings that start
 * null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TLotteryTicketOwner : Com.Torsatra.ServiceManager.TransportLayer.TIdentifiableTransportObject
  {
    public string face;
    
    public string fullName;
    
    public string nickName;
    
    public string phone;
    
    public TLotteryTicketOwner()
    {
    }
  }
}
