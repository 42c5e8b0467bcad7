/*
 * Describes the bonus history report, loaded by GET_PROMOTIONS_BONUS_HISTORY into
 * BLPromoBonusHistoryRecord rows with a BLPromotionsBonusHistoryFilter. PromoBonusDescriptor nests
 * it as a child, and it offers only the two navigation actions that also head that parent's list.
 * It overrides no DefaultActionType.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class PromoBonusHistoryRecordDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Bonus history";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_BONUS_HISTORY;
        public override Type TargetObjectType => typeof(BLPromoBonusHistoryRecord);
        public override Type FilterReportType => typeof(BLPromotionsBonusHistoryFilter);

        /// <summary>
        /// This name is the same text that the parent's ViewPromoBonusHistoryAction is constructed
        /// with.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Bonus history (Server Explorer)");
        
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new OpenPromotionAction(),
            new OpenPromoBonusAction(),
        };
    }
}
