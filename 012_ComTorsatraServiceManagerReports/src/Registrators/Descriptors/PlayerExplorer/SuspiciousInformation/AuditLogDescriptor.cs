/*
 * Describes the player audit log report: title, loading method, audit log row type and its filter
 * type, with a permission name built fresh on each read.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AuditLog;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    public class AuditLogDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Audit log"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_PLAYER_AUDIT_LOG; } }
        public override Type TargetObjectType { get { return typeof(BLPlayerAuditLogRecord); } }
        public override Type FilterReportType { get { return typeof(BLPlayerAuditLogFilter); } }

        /// <summary>
        /// Unlike every other descriptor listed in SuspiciousInformationFolder, this permission
        /// name has no "(Player Explorer)" suffix.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Player audit log"); } }
    }
}
