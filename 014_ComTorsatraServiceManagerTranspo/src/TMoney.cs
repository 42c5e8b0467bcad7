/*
 * Holds an amount as a TDecimal, tied to a wallet guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMoney: TBaseTransportObject
    {
        public TDecimal value;
        public TGuid wallet;
    }
}
