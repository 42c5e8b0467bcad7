/*
 * Arguments updating the prize comment on lottery ticket numbers in one contest; it has the same
 * fields as TAddLotteryPrizePaymentArgs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TUpdateLotteryPrizePaymentArgs : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestGuid;
    
    public string prizeComment;
    
    public string[] ticketNumbers;
    
    public TUpdateLotteryPrizePaymentArgs()
    {
    }
  }
}
