/*
 * Abstract base for typed custom field values: both constructors pass a GUID or a transport object
 * straight to the transportable base, and subclasses override ConverToTransport to build their own
 * transport type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.CustomFields
{
    abstract class BLCustomFieldValue : BLBaseLogicTransportable<TCustomFieldValue>
    {
        protected BLCustomFieldValue(BLBaseGUID guid)
           : base(guid) { }

        protected BLCustomFieldValue(TCustomFieldValue transport)
            : base(transport) { }
    }
}
