/*
 * Supplies the settings for the affiliate payments report: GET_WEBMASTER_PAYMENTS_BY_FILTER loads
 * BLWebmasterPaymentHistory rows, and the actions are approve and reverse, with approve as the
 * default. The permission value is a fixed literal, not Title.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    public class AffCashierPaymentsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Affiliate payments";

        public override MethodId LoadingMethodId => MethodIdCM.GET_WEBMASTER_PAYMENTS_BY_FILTER;

        public override Type TargetObjectType => typeof(BLWebmasterPaymentHistory);

        public override Type FilterReportType => typeof(BLAffCashierPaymentsFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate payments (Server Explorer)");

        /// <summary>
        /// Names the same type as the first entry in ActionTree.
        /// </summary>
        public override Type DefaultActionType => typeof(ApprovePaymentAction);
        /// <summary>
        /// A two-item fixed-size array with no separator, rebuilt on every read.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
                                                                   {
                                                                       new ApprovePaymentAction(),
                                                                       new ReversePaymentAction()
                                                                   };
    }
}
