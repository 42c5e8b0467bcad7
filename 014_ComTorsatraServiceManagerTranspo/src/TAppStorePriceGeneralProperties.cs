/*
 * Price properties variant that carries one nullable store product id string.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAppStorePriceGeneralProperties : TPriceGeneralProperties
    {
        public string? productId;
    }

}
