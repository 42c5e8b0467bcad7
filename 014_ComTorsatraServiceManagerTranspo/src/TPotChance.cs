/*
 * A numbered entry that pairs an amount with a chance, both as TDecimal.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPotChance : TBaseTransportObject
    {
        public TDecimal amount;
        public TDecimal chance;
        public int number;
    }
}
