/*
 * Supplies the settings for the player cash adjustments report: GET_ACC_BALANCE_ADJUSTMENT loads
 * it, rows are BLAccBalanceAdjustment, and it has its own filter type. It overrides no actions, so
 * the base class values apply.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    public class AccBalanceAdjustmentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Player cash adjustments";

        public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_BALANCE_ADJUSTMENT;

        public override Type TargetObjectType => typeof(BLAccBalanceAdjustment);

        public override Type FilterReportType => typeof(BLAccBalanceAdjustmentFilter);

        /// <summary>
        /// A literal string is used, not Title; it adds the "(Server Explorer)" suffix, and the two
        /// must be edited separately.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player cash adjustments (Server Explorer)");
    }
}
