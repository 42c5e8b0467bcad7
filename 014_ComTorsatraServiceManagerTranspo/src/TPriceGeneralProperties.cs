/*
 * Empty base type for the price general properties variants.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPriceGeneralProperties : TBaseTransportObject
    {
    }

}
