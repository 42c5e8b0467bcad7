/*
 * Describes the affiliate payment history report, pairing GET_W_MASTER_PAYMENT_HISTORY with
 * BLWebmasterPaymentHistory rows and a BLWebmasterPaymentHistoryFilter. It overrides no
 * ActionTree. Payments are made through MakeAffiliatePaymentForAffiliateAction in the explorer's
 * action list.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
    public class WebmasterPaymentHistoryDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Payment history";
        public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_PAYMENT_HISTORY;
        public override Type TargetObjectType => typeof(BLWebmasterPaymentHistory);
        public override Type FilterReportType => typeof(BLWebmasterPaymentHistoryFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate payment history (Affiliate Explorer)");
    }
}
