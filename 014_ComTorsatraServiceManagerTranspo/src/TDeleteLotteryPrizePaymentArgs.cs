/*
 * Arguments naming a contest and the lottery ticket numbers whose prize payment is to be removed.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TDeleteLotteryPrizePaymentArgs : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestGuid;
    
    public string[] ticketNumbers;
    
    public TDeleteLotteryPrizePaymentArgs()
    {
    }
  }
}
