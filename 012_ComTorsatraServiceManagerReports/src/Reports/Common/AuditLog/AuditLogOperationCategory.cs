/*
 * Sorts audit log operations into categories; with no access modifier the enum stays internal to
 * its assembly.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
    enum AuditLogOperationCategory
    {
        Admin,
        AdminRole,
        Cashier,
        Clan,
        CompPoints,
        GameMachine,
        Player,
        Tournaments
    }
}
