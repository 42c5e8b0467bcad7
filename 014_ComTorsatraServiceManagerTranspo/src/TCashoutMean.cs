/*
 * One cashout option: account id, payment mean, status and system ids, the approved deposit count,
 * and the withdrawal amount with its currency.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCashoutMean : TIdentifiableTransportObject
    {
        public string accountId;
        public int approvedDepositsCount;
        public TGuid paymentMean;
        public TGuid paymentMeanStatus;
        public TGuid paymentSystem;
        public TMoney withdrawalAmount;
        public TCurrencyCode withdrawalCurrency;
    }
}
