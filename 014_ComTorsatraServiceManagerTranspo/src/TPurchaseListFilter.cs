/*
 * Filters purchases by date range, face, player GUIDs, player login with a login filter GUID,
 * price type, product type and status.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPurchaseListFilter : TBaseFilter
    {
        public TDateRange? date;
        public string[]? face;
        public TGuid[]? playerGuids;
        public string? playerLogin;
        public TGuid? playerLoginFilterGuid;
        public TGuid[]? priceType;
        public TGuid[]? productType;
        public TGuid[]? status;
    }

}
