/*
 * Filters products by face, price type, product type and status arrays.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TProductListFilter : TBaseFilter
    {
        public string[]? face;
        public TGuid[]? priceType;
        public TGuid[]? productType;
        public TGuid[]? status;
    }

}
