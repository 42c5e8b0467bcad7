/*
 * Wraps an array of currency codes as one transport object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCurrencyCodes: TBaseTransportObject
    {
        public TCurrencyCode[] codes;
    }
}
