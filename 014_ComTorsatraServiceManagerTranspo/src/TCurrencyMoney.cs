/*
 * Holds an amount as a TDecimal, tagged with its currency code.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCurrencyMoney: TBaseTransportObject
    {
        public TCurrencyCode currency;
        public TDecimal value;
    }
}
