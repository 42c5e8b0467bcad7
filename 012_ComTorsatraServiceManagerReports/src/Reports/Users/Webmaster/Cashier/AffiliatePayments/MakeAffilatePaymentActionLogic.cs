/*
 * Runs an affiliate revenue payment for a set of affiliates. The constructor passes the selected
 * users and the webmaster user type from the session cache to the base logic. Save sends one
 * asynchronous service call with the selected GUIDs and the bean's template and comment. It
 * expects BLWebmasterSummaryInfo results, which go to PaymentCompleted.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring.Payment;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments
{
    internal class MakeAffilatePaymentActionLogic : BaseMakePaymentActionLogic
    {
        public MakeAffilatePaymentActionLogic(IDictionary<BLBaseGUID,string> users, IServer server) : base(users, SessionDataCache.Instance[server].Constants.UserTypes.Webmaster, server) { }

        protected override void Save()
        {
            // The argument order must match the service method; only the dictionary keys are sent,
            // while the account names stay with the base logic.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.RESET_W_MASTER,
                                            server,
                                            new object[] 
                                                {
                                                    TLConverter.PrepareGUIDArray(users.Keys),
                                                    bean.TemplateId,
                                                    false,
                                                    bean.Comment,
                                                }, 
                                            new[] { typeof(BLWebmasterSummaryInfo) }, PaymentCompleted);
        }
    }
}
