/*
 * Registers the per-player deposit limits report in the Additional folder. Rows of
 * BLDepositLimitsForPlayer are loaded by GET_PLAYER_DEPOSIT_LIMITS, held in a
 * BLDepositLimitsForPlayerList and filtered by BLDepositLimitsFilter. Its single editing action is
 * also the default action. Changes to the shown objects ask for a full reload.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Additional
{
    public class DepositLimitsForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get { return "Deposit limits settings"; }
        }
        /// <summary>
        /// Of the descriptors shown here, only this one overrides ListType, naming a dedicated list
        /// class for the loaded rows.
        /// </summary>
        public override Type ListType
        {
            get { return typeof(BLDepositLimitsForPlayerList); }
        }
        /// <summary>
        /// Returns true, as do the game restriction, cashout limits, deposit bonus and wallet
        /// descriptors. The other descriptors keep the base value.
        /// </summary>
        public override Boolean FullReloadByChangedObjects
        {
            get { return true; }
        }
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PLAYER_DEPOSIT_LIMITS; }
        }
        public override Type TargetObjectType
        {
            get { return typeof(BLDepositLimitsForPlayer); }
        }
        public override Type FilterReportType
        {
            get { return typeof(BLDepositLimitsFilter); }
        }
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new String[] { "Player deposit limits settings (Player Explorer)" });
            }
        }
        /// <summary>
        /// Each read creates a new array and a new action instance. DefaultActionType below names
        /// the same type, so a change to one of the two should be matched in the other.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[] { new EditDepositLimitsForPlayerAction() };
            }
        }
        public override Type DefaultActionType
        {
            get { return typeof(EditDepositLimitsForPlayerAction); }
        }
    }
}
