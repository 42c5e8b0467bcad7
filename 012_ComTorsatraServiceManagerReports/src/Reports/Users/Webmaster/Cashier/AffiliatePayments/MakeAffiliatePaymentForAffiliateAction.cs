/*
 * Single-row action on an affiliate summary row. It starts a revenue payment for that one
 * affiliate when the row passes the same eligibility rule as the multi-row action.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments
{
    internal class MakeAffiliatePaymentForAffiliateAction : SingleSelectionAction
    {
        protected override string Permission
        {
            get { return "Make affiliate revenue payment (Affiliate Explorer)"; }
        }

        public override string GetCaption()
        {
            return "Revenue payment";
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLWebmasterSummaryInfo summaryInfo = (BLWebmasterSummaryInfo)selectedObject;
            // The single row becomes a one-entry dictionary mapping its Guid to the webmaster's
            // account, the shape MakeAffilatePaymentActionLogic takes.
            new MakeAffilatePaymentActionLogic(new[] { summaryInfo }.ToDictionary(affiliate => (BLBaseGUID)affiliate.Guid, affiliate => affiliate.Webmaster.Account), selectedObject.Server).Call();
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // Enabled when Total is positive or the affiliate is enabled. For example, Total 0
            // with a disabled affiliate gives false. Any row that is not a BLWebmasterSummaryInfo
            // throws InvalidCastException.
            return ((BLWebmasterSummaryInfo)selectedObject).Total.Value > 0 || UserHelper.IsAffiliateEnabled((BLWebmasterSummaryInfo)selectedObject); 
        }
    }
}
