using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Read-only object built from an identifiable transport record: it keeps the record's guid.
    /// A new object (no transport) has no guid until one is assigned.
    /// </summary>
    public abstract class BLBaseIdentifiableObject<T>
        where T : TIdentifiableTransportObject
    {
        protected BLBaseIdentifiableObject()
        {
        }

        protected BLBaseIdentifiableObject(BLBaseGUID guid)
        {
            Guid = guid;
        }

        protected BLBaseIdentifiableObject(TIdentifiableTransportObject transport)
        {
            Guid = TLConverterBase.GetBaseGUID(transport.guid);
        }

        public BLBaseGUID Guid { get; set; }
    }
}
