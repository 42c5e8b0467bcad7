/*
 * Holds display rules for one currency: symbol, its position, spacing and digits shown after the
 * point.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCurrencyFormat : TBaseTransportObject
    {
        public TCurrencyCode currency;
        public int fractionDigitsForShow;
        public bool spaceRequired;
        public string symbol;
        public bool symbolPrecedesAmount;
    }
}
