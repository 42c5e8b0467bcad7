/*
 * Product definition: faces and status, plus a product type and a price type, each paired with a
 * properties object typed as its base class.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TProduct : TIdentifiableTransportObject
    {
        public string[]? faces;
        public TPriceGeneralProperties? priceProperties;
        public TGuid? priceType;
        public TProductGeneralProperties? productProperties;
        public TGuid? productType;
        public TGuid? status;
    }

}
