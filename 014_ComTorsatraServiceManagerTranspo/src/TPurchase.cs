/*
 * Purchase record: player, face, date and status. The product and the price each have a type GUID,
 * general properties and purchase-time properties, all held as base types, so subclass instances
 * can appear.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPurchase : TIdentifiableTransportObject
    {
        public DateTime? date;
        public string? face;
        public TPublicUserInfo? player;
        public TPriceGeneralProperties? priceGeneralProperties;
        public TPricePurchaseProperties? pricePurchaseProperties;
        public TGuid? priceType;
        public TProductGeneralProperties? productGeneralProperties;
        public TProductPurchaseProperties? productPurchaseProperties;
        public TGuid? productType;
        public TGuid? status;
    }

}
