/*
 * Empty base type for the price purchase properties variants.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPricePurchaseProperties : TBaseTransportObject
    {
    }

}
