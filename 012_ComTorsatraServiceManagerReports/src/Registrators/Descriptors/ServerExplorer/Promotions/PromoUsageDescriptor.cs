/*
 * Describes the promotion usages report, loaded by GET_PROMOTIONS_USAGES into BLPromoUsage rows
 * with a BLPromotionsUsagesFilter. Its actions open the promotion, view the usage bonuses, and
 * approve or decline, with ApprovePromoUsageAction as the default even though it is not first in
 * the list.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class PromoUsageDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Promotion usages";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_USAGES;
        public override Type TargetObjectType => typeof(BLPromoUsage);
        public override Type FilterReportType => typeof(BLPromotionsUsagesFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Promotion usages (Server Explorer)");
        
        public override Type DefaultActionType => typeof(ApprovePromoUsageAction);

        /// <summary>
        /// ViewPromoUsageBonusesAction is built with text identical to PromoBonusDescriptor's
        /// PermissionsInfo name, so keep the two in step when renaming either. The separator
        /// divides navigation from the approve and decline pair.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new OpenPromotionAction(),
            new ViewPromoUsageBonusesAction("Bonus rewards list (Server Explorer)"),
            
            new ActionSeparator(),
            
            new ApprovePromoUsageAction(),
            new DeclinePromoUsageAction(),
        };
    }
}
