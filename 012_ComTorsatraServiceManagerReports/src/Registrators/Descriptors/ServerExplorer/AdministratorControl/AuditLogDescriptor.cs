/*
 * Describes the audit log report, which loads BLAuditLogRecord rows through GET_AUDIT_LOG and
 * filters them with BLAuditLogFilter.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AuditLog;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AdministratorControl
{
    public class AuditLogDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Audit log";

        public override MethodId LoadingMethodId => MethodIdCM.GET_AUDIT_LOG;

        public override Type TargetObjectType => typeof(BLAuditLogRecord);

        public override Type FilterReportType => typeof(BLAuditLogFilter);

        /// <summary>
        /// Gated by the "Audit Log" permission name, which has no Server Explorer suffix and
        /// differs in letter case from the Title.
        /// </summary>
        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Audit Log")
        {
        };
    }
}
