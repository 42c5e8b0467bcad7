/*
 * Supplies the settings for the player BM adjustments report: GET_ACC_BONUS_ADJUSTMENTS loads it
 * into BLAccBonusAdjustments rows, filtered by BLBonusAdjustmentFilter. No actions are overridden.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    public class AccBonusAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Player BM adjustments";

        public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_BONUS_ADJUSTMENTS;

        public override Type TargetObjectType => typeof(BLAccBonusAdjustments);

        public override Type FilterReportType => typeof(BLBonusAdjustmentFilter);

        /// <summary>
        /// The permission value is a literal with the "(Server Explorer)" suffix, separate from
        /// Title.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player BM adjustments (Server Explorer)");
    }
}
