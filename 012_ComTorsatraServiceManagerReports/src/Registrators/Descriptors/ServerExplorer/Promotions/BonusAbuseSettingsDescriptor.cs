/*
 * Describes the Promotions report for bonus reward settings, shown as a card with its filter
 * hidden and loaded by GET_BONUS_REWARD_SETTINGS into BonusRewardSettingsReport rows. It sets
 * FullReloadByChangedObjects and uses LayoutReportGridContext as its context type. Its only
 * action, EditBonusAbuseSettingsAction, is also the default action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class BonusAbuseSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Bonus reward settings";
        public override bool IsShowAsCard => true;
        public override bool FullReloadByChangedObjects => true;
        public override bool VisibleFilter => false;
        public override MethodId LoadingMethodId => MethodIdCM.GET_BONUS_REWARD_SETTINGS;
        public override Type TargetObjectType => typeof(BonusRewardSettingsReport);
        /// <summary>
        /// The empty filter type matches VisibleFilter being false above, so there is no filter to
        /// show.
        /// </summary>
        public override Type FilterReportType => typeof(BLEmptyFilter);
        public override Type ReportContexType => typeof(LayoutReportGridContext);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Bonus reward settings");

        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditBonusAbuseSettingsAction()
        };

        public override Type DefaultActionType => typeof(EditBonusAbuseSettingsAction);
    }
}
