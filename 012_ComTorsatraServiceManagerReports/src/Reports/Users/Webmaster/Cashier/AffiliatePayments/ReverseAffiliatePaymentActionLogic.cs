/*
 * Reverses one affiliate payment. The constructor keeps the payment request and marks the bean as
 * a reversal. Save sends the request with the bean's template and comment as one asynchronous
 * call, expecting a BLWebmasterPaymentHistory result for PaymentCompleted.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring.Payment;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments
{
    internal class ReverseAffiliatePaymentActionLogic : BaseMakePaymentActionLogic
    {
        private readonly BLNewWebmasterPaymentRequest webmasterPaymentRequest;

        public ReverseAffiliatePaymentActionLogic(BLNewWebmasterPaymentRequest webmasterPaymentRequest, IServer server)
            : base(SessionDataCache.Instance[server].Constants.UserTypes.Webmaster, server) 
        {
            this.webmasterPaymentRequest = webmasterPaymentRequest;
            // The flag is set in the constructor, before Call runs, so the base logic already
            // knows this is a reversal.
            bean.ReversePayment = true;
        }

        protected override void Save()
        {
            // The request object itself is passed, not a transport built from it, followed by the
            // template id and the comment in that order.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_WEBMASTER_PAYMENT_REVERSAL,
                                            server,
                                            new object[] 
                                                {
                                                    webmasterPaymentRequest,
                                                    bean.TemplateId,
                                                    bean.Comment,
                                                }, typeof(BLWebmasterPaymentHistory), PaymentCompleted);
        }
    }
}
