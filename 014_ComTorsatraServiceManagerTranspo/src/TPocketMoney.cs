/*
 * Holds an amount as a TDecimal, tied to both a wallet guid and a pocket guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPocketMoney: TBaseTransportObject
    {
        public TGuid pocket;
        public TDecimal value;
        public TGuid wallet;
    }
}
