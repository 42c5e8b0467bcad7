/*
 * Arguments for approving a webmaster payment, with cashout means, a rolled-back amount, comment
 * and email template.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetWebmasterPaymentApproveArgs : TBaseTransportObject
    {
        public string comment;
        public TGuid emailTemplate;
        public TCashoutMean[] means;
        public TWebmasterPayment payment;
        public TMoney rolledBack;
    }
}
