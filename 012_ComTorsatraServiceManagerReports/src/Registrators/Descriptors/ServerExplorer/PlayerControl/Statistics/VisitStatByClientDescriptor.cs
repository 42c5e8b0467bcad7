/*
 * Describes the visits-by-client report through overrides on ReportDescriptor. Rows are
 * BLVisitStatByClient objects, narrowed by the shared BLVisitStatFilter and loaded with the
 * GET_VISIT_STAT method.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Statistics
{
    public class VisitStatByClientDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Visits by client";
        public override Type TargetObjectType => typeof(Reports.Users.Player.Statistics.VisitStatistics.BLVisitStatByClient);
        public override Type FilterReportType => typeof(Reports.Users.Player.Statistics.VisitStatistics.BLVisitStatFilter);
        /// <summary>
        /// Uses the same loading method and filter as VisitStatByOSDescriptor, so only the target
        /// type, the title and the permission string tell the two reports apart.
        /// </summary>
        public override MethodId LoadingMethodId => MethodIdCM.GET_VISIT_STAT;
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Visit statistics by Client");
    }
}
