/*
 * Describes the player's deposit bonus settings report, which reads BLPlayerDepositBonusSetting
 * rows through GET_DEPOSIT_BONUS_SETTINGS. The IGUIDArray filter is hidden, and changed objects
 * request a full reload. DepositBonusSettingsForPlayerAction is both the only listed action and
 * the default action.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.BonusRates;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Additional
{
    public class PlayerDepositBonusSettingDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get { return "Deposit bonus settings"; }
        }
        /// <summary>
        /// Returns true, so this report joins the group of descriptors in this explorer that ask
        /// for a full reload.
        /// </summary>
        public override Boolean FullReloadByChangedObjects
        {
            get { return true; }
        }
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_DEPOSIT_BONUS_SETTINGS; }
        }
        /// <summary>
        /// Hidden, like the other IGUIDArray-filtered descriptors in this explorer.
        /// </summary>
        public override Boolean VisibleFilter
        {
            get
            {
                return false;
            }
        }
        public override Type TargetObjectType
        {
            get { return typeof(BLPlayerDepositBonusSetting); }
        }
        public override Type FilterReportType
        {
            get { return typeof(IGUIDArray); }
        }
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new String[] { "Player deposit bonus settings (Player Explorer)" });
            }
        }
        /// <summary>
        /// A new single-action array is created on each read. Keep it in step with
        /// DefaultActionType, which names the same class.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[] { new DepositBonusSettingsForPlayerAction() };
            }
        }
        public override Type DefaultActionType
        {
            get { return typeof(DepositBonusSettingsForPlayerAction); }
        }
    }
}
