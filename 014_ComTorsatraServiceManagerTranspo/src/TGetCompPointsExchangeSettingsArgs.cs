/*
 * Request arguments that select comp-point exchange settings by face and wallet type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGetCompPointsExchangeSettingsArgs: TBaseTransportObject
    {
        public string face;
        public TGuid walletType;
    }
}
