/*
 * Arguments that attach a prize comment to a list of lottery ticket numbers within one contest.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TAddLotteryPrizePaymentArgs : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestGuid;
    
    public string prizeComment;
    
    public string[] ticketNumbers;
    
    public TAddLotteryPrizePaymentArgs()
    {
    }
  }
}
