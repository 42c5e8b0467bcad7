/*
 * Context action on an affiliate summary row that opens the revenue adjustment dialog. CheckState
 * enables it only for an affiliate summary that UserHelper.IsAffiliateEnabled accepts. Execute
 * passes the summary's webmaster, Adjustments value and server to
 * AffiliateRevenueAdjustmentActionLogic.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RevenueAjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments
{
    internal class RevenueAdjustmentAction : SingleSelectionAction
    {
        /// <summary>
        /// The permission comes from the caller, so one class can be registered under different
        /// permission strings.
        /// </summary>
        public RevenueAdjustmentAction(string permission)
        {
            this.Permission = permission;
        }

        protected override string Permission { get; }

        public override string GetCaption()
        {
            return "Revenue adjustment";
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The `as` cast sends null to the helper for any selection that is not a
            // BLWebmasterSummaryInfo.
            return UserHelper.IsAffiliateEnabled(selectedObject as BLWebmasterSummaryInfo);
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Direct cast, so any other selected type throws here.
            var summary = (BLWebmasterSummaryInfo)selectedObject;
            // summary.Adjustments fills the netRevenue parameter.
            new AffiliateRevenueAdjustmentActionLogic(summary.Webmaster, summary.Adjustments, summary.Server).Call();
        }
    }
}
