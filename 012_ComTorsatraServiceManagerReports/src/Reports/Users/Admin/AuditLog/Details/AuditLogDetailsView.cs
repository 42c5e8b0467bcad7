/*
 * Empty abstract base type for audit log detail views, declaring no members.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AuditLog.Details
{
	internal abstract class AuditLogDetailsView
	{
	}
}
