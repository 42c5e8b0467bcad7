/*
 * Runs the approve action under the Player Explorer permission string.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    internal class ApprovePlayerPromoUsageAction : ApprovePromoUsageAction
    {
        protected override string Permission => "Approve promotion usage (Player Explorer)";
    }
}
