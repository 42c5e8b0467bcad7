/*
 * Lists the allowed comp-point exchange types for one face and wallet type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsExchangeRate: TBaseTransportObject
    {
        public TAllowedCompPointsExchangeType[] allowedExchangeTypes;
        public string face;
        public TGuid walletType;
    }
}
