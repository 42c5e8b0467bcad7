/*
 * Audit log object for a clan, adding the clan's short numeric id used in its display text.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
    using TransportLayer;

    internal class ClanAuditLogObject : BLAuditLogObject
    {
        public ClanAuditLogObject(TClanAuditLogObject transport) : base(transport)
        {
            ClanShortId = transport.clanShortId;
        }

        public int ClanShortId { get; }
    }
}
