/*
 * Adds no fields, so only its runtime type marks this purchase-properties kind.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAppStorePricePurchaseProperties : TPricePurchaseProperties
    {
    }

}
