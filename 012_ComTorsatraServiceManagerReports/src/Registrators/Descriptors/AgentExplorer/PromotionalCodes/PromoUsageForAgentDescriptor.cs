/*
 * Describes the agent's promotion usages report and its two row actions. One of those actions
 * links to the bonus rewards report through that report's permission text.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PromotionalCodes
{
    public class PromoUsageForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Promotion usages"; } }

        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENTS_PROMOTIONS_USAGES;

        public override Type TargetObjectType => typeof(BLPromoUsage);

        public override Type FilterReportType => typeof(BLPromotionsUsagesForAgentFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent's promotion usages (Agent Explorer)");

        /// <summary>
        /// ViewPromoUsageBonusesAction receives the exact permission string declared by
        /// PromoBonusRewardsForAgentDescriptor ("Agent's bonus rewards (Agent Explorer)"). The two
        /// strings must stay identical for them to match.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new OpenPromotionAction(),
            new ViewPromoUsageBonusesAction("Agent's bonus rewards (Agent Explorer)")
        };
    }
}
