/*
 * Describes the affiliates list. GET_W_MASTER_SUMMARY_INFO_BY_FILTER loads BLWebmasterSummaryInfo
 * rows under BLWebmastersFilter. Its action tree is the largest of these descriptors and covers
 * percents, activation, locking, aliasing, payments and revenue adjustments.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Registration;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AffiliateControl
{
    public class WebmasterSummaryInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Affiliates list";

        public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_SUMMARY_INFO_BY_FILTER;

        public override Type TargetObjectType => typeof(BLWebmasterSummaryInfo);

        public override Type FilterReportType => typeof(BLWebmastersFilter);

        /// <summary>
        /// Here the permission name and the Title are the same literal.
        /// </summary>
        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Affiliates list");
        /// <summary>
        /// The default is OpenExplorerAction, which does not appear in ActionTree below.
        /// </summary>
        public override Type DefaultActionType => typeof(OpenExplorerAction);
        /// <summary>
        /// Separators split the ten entries into four groups: percents and activation; lock, unlock
        /// and alias; payment; then revenue adjustment. Every read builds new instances.
        /// RevenueAdjustmentAction is the only action given a constructor argument, a string ending
        /// in "(Server Explorer)", the same suffix used by most PermissionsInfo names in these
        /// descriptors.
        /// </summary>
        public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ChangeAffiliatePercentsAction(),
            new WebmasterActivationAction(),

            new ActionSeparator(),
            new LockWebmasterAction(),
            new UnlockWebmasterAction(),
            new SetWebmasterAliasAction(),
            new ActionSeparator(),
            new MakeWebmasterPaymentAction(),
            new ActionSeparator(),
            new Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments.RevenueAdjustmentAction("Make affiliate revenue adjustment (Server Explorer)")
        };
    }
}
