/*
 * Describes the deposit bonus settings report, loaded by GET_DEPOSIT_BONUS_SETTINGS into
 * BLDepositBonusSetting rows with its filter hidden and FullReloadByChangedObjects set. Its single
 * action, DepositBonusSettingsAction, is also the default action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class DepositBonusSettingDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Deposit bonus settings";
        public override bool FullReloadByChangedObjects => true;
        public override MethodId LoadingMethodId => MethodIdCM.GET_DEPOSIT_BONUS_SETTINGS;
        public override bool VisibleFilter => false;
        public override Type TargetObjectType => typeof(BLDepositBonusSetting);
        /// <summary>
        /// The other hidden-filter settings descriptors in this folder pair VisibleFilter false
        /// with BLEmptyFilter, but this one uses BLGUIDList as its filter type.
        /// </summary>
        public override Type FilterReportType => typeof(BLGUIDList);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Deposit bonus settings (Server Explorer)");

        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new DepositBonusSettingsAction(),
        };

        public override Type DefaultActionType => typeof(DepositBonusSettingsAction);
    }
}
