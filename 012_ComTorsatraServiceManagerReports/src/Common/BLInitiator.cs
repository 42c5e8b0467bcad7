/*
 * Builds a read-only initiator from its transport form: the base class receives the whole
 * transport object, face and name are copied as strings, and type and status are converted to
 * BLBaseGUID.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal class BLInitiator : BLBaseIdentifiableObject<TInitiator>
    {
        public string Face { get; }
        public string Name { get; }
        public BLBaseGUID Type { get; }
        public BLBaseGUID Status { get; }

        public BLInitiator(TInitiator promoInitiator) : base(promoInitiator)
        {
            Face = promoInitiator.face;
            Name = promoInitiator.name;
            Type = TLConverterBase.GetBaseGUID(promoInitiator.type);
            Status = TLConverterBase.GetBaseGUID(promoInitiator.status);
        }
    }
}
