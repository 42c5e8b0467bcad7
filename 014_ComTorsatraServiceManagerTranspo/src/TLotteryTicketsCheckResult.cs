/*
 * Outcome of a ticket check: per-ticket TLotteryTicketCheck entries and a separate array of ticket
 * owners, both null on a new object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TLotteryTicketsCheckResult : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TLotteryTicketCheck[] ticketChecks;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLotteryTicketOwner[] ticketOwners;
    
    public TLotteryTicketsCheckResult()
    {
    }
  }
}
