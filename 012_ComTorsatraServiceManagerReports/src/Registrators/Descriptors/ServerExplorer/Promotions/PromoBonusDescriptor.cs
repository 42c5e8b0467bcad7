/*
 * Describes the bonus rewards report, loaded by GET_PROMOTIONS_BONUS_REWARDS into BLPromoBonus
 * rows with a BLPromotionsBonusRewardsFilter. It nests the bonus history descriptor as its only
 * child. Its menu lists navigation actions first, then actions for locked bonuses and unsealing a
 * random prize.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.Unseal;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class PromoBonusDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Bonus rewards";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_BONUS_REWARDS;
        public override Type TargetObjectType => typeof(BLPromoBonus);
        public override Type FilterReportType => typeof(BLPromotionsBonusRewardsFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Bonus rewards list (Server Explorer)");
        
        public override ICollection <ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
        {
            new PromoBonusHistoryRecordDescriptor()
        };
        
        /// <summary>
        /// The default action sits after the separator, as the fifth array entry, while most
        /// descriptors here default to the first entry of their list.
        /// </summary>
        public override Type DefaultActionType => typeof(ReleaseLockedBonusAction);

        /// <summary>
        /// The third entry is built with text identical to PromoBonusHistoryRecordDescriptor's
        /// PermissionsInfo name, so renaming either breaks the match. The separator divides
        /// navigation from release, cancel, fraud marking and UnsealRandomPrizeAction.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new OpenPromotionAction(),
            new OpenPromoBonusAction(),
            new ViewPromoBonusHistoryAction("Bonus history (Server Explorer)"),
            
            new ActionSeparator(),
            
            new ReleaseLockedBonusAction(),
            new CancelLockedBonusAction(),
            new MarkAsFraudLockedBonusAction(),
            
            new UnsealRandomPrizeAction(),
        };
    }
}
