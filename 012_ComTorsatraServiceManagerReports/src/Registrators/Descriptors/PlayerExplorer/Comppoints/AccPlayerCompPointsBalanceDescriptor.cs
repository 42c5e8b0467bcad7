/*
 * Describes a player's comp points balance report: BLAccPlayerCompPointsBalance rows loaded with
 * GET_PLAYER_COMP_POINTS_BALANCES under a PlayerCompPointsBalanceReportFilter from the common
 * filters namespace. It overrides neither ActionTree nor ReportTree and is the first descriptor
 * passed to ComppointsFolder.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Balance;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Comppoints
{
    public class AccPlayerCompPointsBalanceDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Comp points balance";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_PLAYER_COMP_POINTS_BALANCES;

        public override Type TargetObjectType => typeof(BLAccPlayerCompPointsBalance);

        public override Type FilterReportType => typeof(PlayerCompPointsBalanceReportFilter);

        /// <summary>
        /// Each read builds a new PermissionsInfo from this string, which no other descriptor in
        /// these folders uses.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Player comp points balance (Player Explorer)");

        #endregion
    }
}
