/*
 * Business-side wrapper for a transport audit log object. It keeps the display name and converts
 * the object type to a GUID, which BLAuditLogRecord matches against the known object types.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
    using Base;
    using BizLogic;
    using TransportLayer;

    internal class BLAuditLogObject : BLBaseIdentifiableObject<TAuditLogObject>
    {
        public BLAuditLogObject(TAuditLogObject transport) : base(transport)
        {
            ObjectName = transport.objectName;
            ObjectType = TLConverterBase.GetBaseGUID(transport.objectType);
        }

        public string ObjectName { get; }

        public BLBaseGUID ObjectType { get; }
    }
}
