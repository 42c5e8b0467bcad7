/*
 * Purchase properties variant that carries an optional clan GUID.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClcProductPurchaseProperties : TProductPurchaseProperties
    {
        public TGuid? clanGuid;
    }

}
