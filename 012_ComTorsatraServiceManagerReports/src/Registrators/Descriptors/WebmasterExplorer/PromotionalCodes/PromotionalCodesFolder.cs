/*
 * Groups three promotion-related reports under a folder titled "Promotions", which
 * WebmasterExplorerDescriptor places last in its report tree. The bonus history report is reached
 * only through the rewards descriptor, not through this folder.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer.PromotionalCodes
{
    public class PromotionalCodesFolder: ReportFolder
    {
        public PromotionalCodesFolder(): base("Promotions",
                                              new PromoCodeForUserDescriptor(),
                                              new PromoUsageForAffiliateDescriptor(),
                                              new PromoBonusRewardsForWebmasterDescriptor()) { }
    }
}
