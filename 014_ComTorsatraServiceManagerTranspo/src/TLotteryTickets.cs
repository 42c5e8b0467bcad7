/*
 * Lottery tickets record for one hand number: lottery name, participant, total count, and min and
 * max ticket numbers as strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TLotteryTickets : Com.Torsatra.ServiceManager.TransportLayer.TIdentifiableTransportObject
  {
    public long handNumber;
    
    public string lotteryName;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TUser participantUser;
    
    public string ticketsNumberMax;
    
    public string ticketsNumberMin;
    
    public int totalTickets;
    
    public TLotteryTickets()
    {
    }
  }
}
