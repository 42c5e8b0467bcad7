/*
 * Price properties variant that carries one nullable store product id.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayStorePriceGeneralProperties : TPriceGeneralProperties
    {
        public string? productId;
    }

}
