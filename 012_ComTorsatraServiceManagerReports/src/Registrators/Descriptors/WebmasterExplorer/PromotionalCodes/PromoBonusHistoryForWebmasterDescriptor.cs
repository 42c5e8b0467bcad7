/*
 * Describes the affiliate's bonus history report. GET_PROMOTIONS_BONUS_HISTORY loads
 * BLPromoBonusHistoryRecord rows under a webmaster-specific filter. The explorer tree does not
 * list it directly; PromoBonusRewardsForWebmasterDescriptor nests it as the only child in its own
 * ReportTree.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer.PromotionalCodes
{
    public class PromoBonusHistoryForWebmasterDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Bonus history";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_BONUS_HISTORY;
        public override Type TargetObjectType => typeof(BLPromoBonusHistoryRecord);
        public override Type FilterReportType => typeof(BLPromotionsBonusHistoryForWebmasterFilter);
        /// <summary>
        /// ViewPromoBonusHistoryAction in PromoBonusRewardsForWebmasterDescriptor is constructed
        /// with the same text as this permission name; edit both together to keep them matching.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate's bonus history (Affiliate Explorer)");

        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[] { new OpenPromotionAction(), new OpenPromoBonusAction() };
    }
}
