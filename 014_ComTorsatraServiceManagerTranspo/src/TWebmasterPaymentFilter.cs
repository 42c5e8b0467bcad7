/*
 * Narrows an operation list to webmaster payments by payment states, webmaster statuses and
 * wmAccount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterPaymentFilter : TOperationListFilter
    {
        public TGuid[] paymentStates;
        public TGuid[] webmasterStatuses;
        public string wmAccount;
    }
}
