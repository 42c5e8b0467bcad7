/*
 * Wrapper holding an array of TLotteryWinningTicket entries, null on a new object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TLotteryWinningTickets : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TLotteryWinningTicket[] tickets;
    
    public TLotteryWinningTickets()
    {
    }
  }
}
