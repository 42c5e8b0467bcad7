/*
 * Lottery drawing snapshot: lottery name, balls as a string, ticket prefix, total and matched
 * ticket counts, the matched ticket's owner, and winning tickets. The matched ticket number is
 * held twice, as a string and as a nullable int, in separate fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  using System;
  
  public partial class TLotteryInfoForDrawing : Com.Torsatra.ServiceManager.TransportLayer.TIdentifiableTransportObject
  {
    public string balls;
    
    public string lotteryName;
    
    public System.Nullable<int> matchedTicketIntNumber;
    
    public string matchedTicketNumber;
    
    public int matchedTicketsCount;
    
    public string ticketNumberPrefix;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLotteryTicketOwner ticketOwner;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TLotteryWinningTicket[] tickets;
    
    public int totalTicketsCount;
    
    public TLotteryInfoForDrawing()
    {
    }
  }
}
