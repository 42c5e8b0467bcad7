/*
 * Describes the agent's bonus rewards report. It nests the bonus history report beneath itself and
 * offers actions that open the promotion, open the bonus, or view bonus history. Every getter
 * builds fresh objects on each read, and the descriptor keeps no state.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PromotionalCodes
{
    public class PromoBonusRewardsForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Bonus rewards"; } }
        public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_BONUS_REWARDS;

        public override Type TargetObjectType => typeof(BLPromoBonus);

        public override Type FilterReportType => typeof(BLPromotionsBonusRewardsForAgentFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent's bonus rewards (Agent Explorer)");

        /// <summary>
        /// A new PromoBonusHistoryForAgentDescriptor is created on every read, so the nested report
        /// is a fresh instance each time the tree is asked for it.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
        {
            new PromoBonusHistoryForAgentDescriptor()
        };

        /// <summary>
        /// The string handed to ViewPromoBonusHistoryAction matches
        /// PromoBonusHistoryForAgentDescriptor's permission text exactly. In the other direction,
        /// PromoUsageForAgentDescriptor passes this descriptor's permission text to
        /// ViewPromoUsageBonusesAction.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new OpenPromotionAction(),
            new OpenPromoBonusAction(),
            new ViewPromoBonusHistoryAction("Agent's bonus history (Agent Explorer)")
        };
    }
}
