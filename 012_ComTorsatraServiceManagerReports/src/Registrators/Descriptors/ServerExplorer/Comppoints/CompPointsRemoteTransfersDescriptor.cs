/*
 * Describes the player comp points remote transfers report, with CompPointsRemoteTransfersReport
 * as row type and CompPointsRemoteTransfersReportFilter as filter type. It has no actions or
 * default action of its own.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.RemoteTransfers;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints
{
    public class CompPointsRemoteTransfersDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overriden implementation

        public override string Title => "Player comp points remote transfers";
        /// <summary>
        /// Unlike the loading ids of its comp points siblings, this one is not named for comp
        /// points, so keep it paired with the row and filter types below when changing either.
        /// </summary>
        public override MethodId LoadingMethodId => MethodIdCM.GET_REMOTE_ACTIVITY_HISTORY;
        public override Type TargetObjectType => typeof(CompPointsRemoteTransfersReport);
        public override Type FilterReportType => typeof(CompPointsRemoteTransfersReportFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Comp points remote transfers (Server Explorer)");

        #endregion
    }
}
