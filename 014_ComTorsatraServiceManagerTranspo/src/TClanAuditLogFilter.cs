/*
 * Audit log filter that adds clan, initiator, client type, ip and operation criteria to the
 * reporting-period filter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanAuditLogFilter : TRepPeriodFilter
    {
        public TGuid[] clanGuids;
        public TGuid[] initiatorClientTypes;
        public TInitiatorFilter[] initiators;
        public string ip;
        public TGuid[] operations;
    }
}
