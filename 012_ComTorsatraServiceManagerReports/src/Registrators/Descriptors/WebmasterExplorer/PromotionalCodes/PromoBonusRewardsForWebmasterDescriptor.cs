/*
 * Describes the affiliate's bonus rewards report. GET_PROMOTIONS_BONUS_REWARDS loads BLPromoBonus
 * rows, and the report is linked to the bonus history report. The history descriptor is its only
 * child report. Its action list reuses the two open actions of the history report and adds a view
 * action for that history.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer.PromotionalCodes
{
    public class PromoBonusRewardsForWebmasterDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Bonus rewards";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_BONUS_REWARDS;
        public override Type TargetObjectType => typeof(BLPromoBonus);
        public override Type FilterReportType => typeof(BLPromotionsBonusRewardsForWebmasterFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate's bonus rewards (Affiliate Explorer)");
        /// <summary>
        /// A new child descriptor is created on every read of ReportTree.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[] { new PromoBonusHistoryForWebmasterDescriptor() };

        /// <summary>
        /// The string passed to ViewPromoBonusHistoryAction is identical to the PermissionsInfo
        /// text of PromoBonusHistoryForWebmasterDescriptor.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new OpenPromotionAction(),
                new OpenPromoBonusAction(),
                new ViewPromoBonusHistoryAction("Affiliate's bonus history (Affiliate Explorer)")
            };
    }
}
