/*
 * Describes the player comp points adjustments report, tying GET_COMP_POINTS_ADJUSTMENTS to
 * BLPlayerCompPointsAdjustments rows filtered by BLPlayerCompPointsAdjustmentsFilter. It declares
 * no actions and no default action.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints
{
    public class PlayerCompPointsAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overriden implementation

        public override string Title => "Player comp points adjustments";
        public override MethodId LoadingMethodId => MethodIdCM.GET_COMP_POINTS_ADJUSTMENTS;
        public override Type TargetObjectType => typeof(BLPlayerCompPointsAdjustments);
        public override Type FilterReportType => typeof(BLPlayerCompPointsAdjustmentsFilter);
        /// <summary>
        /// A new PermissionsInfo is created per read; its name carries a Server Explorer suffix
        /// that the title lacks.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Comp points adjustments (Server Explorer)");

        #endregion
    }
}
