/*
 * Wraps an array of TDecimal values as one transport object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDecimals: TBaseTransportObject
    {
        public TDecimal[] decimals;
    }
}
