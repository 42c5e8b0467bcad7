/*
 * Arguments naming a contest and the lottery ticket numbers to check within it; ticketNumbers is
 * null on a new object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TCheckLotteryTicketsArgs : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestGuid;
    
    public string[] ticketNumbers;
    
    public TCheckLotteryTicketsArgs()
    {
    }
  }
}
