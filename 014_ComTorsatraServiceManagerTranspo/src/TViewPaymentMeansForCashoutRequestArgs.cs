/*
 * Request arguments that name a cashout request and a payment means by guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TViewPaymentMeansForCashoutRequestArgs : TBaseTransportObject
    {
        public TGuid cashoutRequestGuid;
        public TGuid paymentMeansGuid;
    }
}
