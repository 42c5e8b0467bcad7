/*
 * Empty base type for the product general properties variants.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TProductGeneralProperties : TBaseTransportObject
    {
    }

}
