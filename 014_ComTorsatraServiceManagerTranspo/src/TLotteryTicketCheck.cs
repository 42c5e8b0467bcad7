/*
 * Result of checking one ticket: its number, an error string and the owner identifier.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TLotteryTicketCheck : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public string error;
    
    public string number;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid ownerGuid;
    
    public TLotteryTicketCheck()
    {
    }
  }
}
