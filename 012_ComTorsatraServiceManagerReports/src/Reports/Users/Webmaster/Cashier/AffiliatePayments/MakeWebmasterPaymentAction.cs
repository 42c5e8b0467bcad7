/*
 * Multi-row revenue payment action. CheckState and Execute share one eligibility filter. The
 * action is enabled if at least one selected row qualifies, and the payment logic receives only
 * the qualifying rows.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments
{
    internal class MakeWebmasterPaymentAction : MultiSelectionReportAction
    {
        protected override string Permission
        {
            get { return "Make affiliate revenue payment (Server Explorer)"; }
        }

        public override string GetCaption()
        {
            return "Revenue payment";
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetEnableAffiliates(selectedObjects).Any();
        }

        /// <summary>
        /// The query is lazy and evaluated anew in each caller. A row qualifies when its Total is
        /// above zero or the affiliate is enabled.
        /// </summary>
        private static IEnumerable<BLBase> GetEnableAffiliates(IEnumerable<BLBase> affiliates)
        {
            return affiliates.Cast<BLWebmasterSummaryInfo>().
                Where(summaryInfo => summaryInfo.Total.Value > 0 || UserHelper.IsAffiliateEnabled(summaryInfo)); 
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Rows that fail the rule are dropped. For example, selecting three rows where one has
            // Total 0 and a disabled affiliate sends two entries. Two rows with the same Guid make
            // ToDictionary throw ArgumentException.
            new MakeAffilatePaymentActionLogic(GetEnableAffiliates(selectedObjects).Select(item => (BLWebmasterSummaryInfo)item).ToList()
                .ToDictionary(affiliate => (BLBaseGUID)affiliate.Guid, affiliate => affiliate.Webmaster.Account), server).Call();
        }
    }
}
