/*
 * Empty base type for the product purchase properties variants.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TProductPurchaseProperties : TBaseTransportObject
    {
    }

}
