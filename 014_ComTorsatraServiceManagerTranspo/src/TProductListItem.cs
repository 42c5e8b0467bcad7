/*
 * Product list row: the same product fields as the definition, plus int counts of purchases and
 * approved purchases.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TProductListItem : TIdentifiableTransportObject
    {
        public int approvedPurchases;
        public string[]? faces;
        public TPriceGeneralProperties? priceProperties;
        public TGuid? priceType;
        public TProductGeneralProperties? productProperties;
        public TGuid? productType;
        public int purchases;
        public TGuid? status;
    }

}
