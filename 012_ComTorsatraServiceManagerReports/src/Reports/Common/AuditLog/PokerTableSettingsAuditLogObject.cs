/*
 * Audit log object for poker table settings; Boost decides whether it displays as a boost pool or
 * a table.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
    using TransportLayer;

    internal class PokerTableSettingsAuditLogObject : BLAuditLogObject
    {
        public PokerTableSettingsAuditLogObject(TPokerTableSettingsAuditLogObject transport) : base(transport)
        {
            Boost = transport.boost;
        }

        public bool Boost { get; }
    }
}
