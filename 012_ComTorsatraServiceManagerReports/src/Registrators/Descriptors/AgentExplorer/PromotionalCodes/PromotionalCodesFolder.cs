/*
 * Builds the "Promotions" folder from codes, usages and bonus rewards, in that order. The bonus
 * history report is not listed here directly; it sits under the rewards descriptor.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PromotionalCodes
{
    public class PromotionalCodesFolder : ReportFolder
    {
        public PromotionalCodesFolder() : base("Promotions",
            new PromoCodeForUserDescriptor(),
            new PromoUsageForAgentDescriptor(),
            new PromoBonusRewardsForAgentDescriptor()
            )
        {
        }
    }
}
