/*
 * Wraps a transport audit log operation type. The constructor converts the category identifier and
 * the type's own identifier once, through TLConverterBase.GetBaseGUID, into read-only BLBaseGUID
 * properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common;

public class BLAuditLogOperationType
{
    public BLAuditLogOperationType(TAuditLogOperationType transport)
    {
        this.CategoryId = TLConverterBase.GetBaseGUID(transport.categoryId);
        this.Id = TLConverterBase.GetBaseGUID(transport.id);
    }

    public BLBaseGUID CategoryId { get; }
    public BLBaseGUID Id { get; }
}
