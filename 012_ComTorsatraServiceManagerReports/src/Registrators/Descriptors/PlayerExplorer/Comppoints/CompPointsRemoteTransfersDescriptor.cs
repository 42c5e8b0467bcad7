/*
 * Describes a player's comp points remote transfers: rows are loaded with
 * GET_REMOTE_ACTIVITY_HISTORY and narrowed by CompPointsRemoteTransfersReportFilterForPlayer. It
 * adds no actions or child reports and is passed fourth to ComppointsFolder.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.RemoteTransfers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Comppoints
{
    public class CompPointsRemoteTransfersDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Comp points remote transfers";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_REMOTE_ACTIVITY_HISTORY;

        /// <summary>
        /// Unlike its siblings, the target type is a report class rather than a BL row type, and
        /// the loading method is the general remote activity history.
        /// </summary>
        public override Type TargetObjectType => typeof(CompPointsRemoteTransfersReport);

        public override Type FilterReportType => typeof(CompPointsRemoteTransfersReportFilterForPlayer);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Player comp points remote transfers (Player Explorer)");

        #endregion
    }
}
