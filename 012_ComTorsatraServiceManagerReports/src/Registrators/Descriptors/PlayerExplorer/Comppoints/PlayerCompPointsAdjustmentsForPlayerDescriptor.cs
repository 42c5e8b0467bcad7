/*
 * Describes a player's comp points adjustments: BLPlayerCompPointsAdjustments rows loaded with
 * GET_COMP_POINTS_ADJUSTMENTS under a CompPointAdjustmentForPlayerFilter. It overrides no actions
 * or child reports and is the second descriptor passed to ComppointsFolder.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Comppoints
{
    public class PlayerCompPointsAdjustmentsForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Comp points adjustments";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_COMP_POINTS_ADJUSTMENTS;

        public override Type TargetObjectType => typeof(BLPlayerCompPointsAdjustments);

        public override Type FilterReportType => typeof(CompPointAdjustmentForPlayerFilter);

        /// <summary>
        /// Each read yields a new PermissionsInfo built from this one string, which differs from
        /// every other descriptor's string.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Player comp points adjustments (Player Explorer)");

        #endregion
    }
}
