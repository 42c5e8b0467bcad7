/*
 * Describes the agent's bonus history report and the two actions offered on its rows. In the shown
 * code this descriptor is reached as a nested report under PromoBonusRewardsForAgentDescriptor,
 * not as a direct entry of PromotionalCodesFolder.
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
    public class PromoBonusHistoryForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Bonus history"; } }

        public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_BONUS_HISTORY;

        public override Type TargetObjectType => typeof(BLPromoBonusHistoryRecord);

        public override Type FilterReportType => typeof(BLPromotionsBonusHistoryForAgentFilter);

        /// <summary>
        /// This text is exactly the string passed to ViewPromoBonusHistoryAction in
        /// PromoBonusRewardsForAgentDescriptor, so editing one leaves the two out of step.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent's bonus history (Agent Explorer)");

        /// <summary>
        /// Returns a new two-element array on each read: open the promotion, then open the bonus.
        /// No default action type is set here.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new OpenPromotionAction(),
            new OpenPromoBonusAction()
        };
    }
}
