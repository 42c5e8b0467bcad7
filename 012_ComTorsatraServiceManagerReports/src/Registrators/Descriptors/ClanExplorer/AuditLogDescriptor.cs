/*
 * Describes the clan audit log report: its title, the method id used to load it, the shared audit
 * log row type, a clan-specific filter, and its permission entry.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.AuditLog;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer
{
    /// <summary>
    /// With no access modifier, this top-level class is internal and visible only inside its own
    /// assembly, unlike the public descriptors.
    /// </summary>
    class AuditLogDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Audit log"; } }

        public override MethodId LoadingMethodId => MethodIdCM.GET_CLAN_AUDIT_LOG;

        public override Type TargetObjectType => typeof(BLAuditLogRecord);

        public override Type FilterReportType => typeof(ClanAuditLogReportFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Audit log (Clan Explorer)");
    }
}
