/*
 * Holds win statistics for a name and wallet: a hand count plus decimal hands and other amounts.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBbjWinStats : TIdentifiableTransportObject
    {
        public int hands;
        public TDecimal handsAmount;
        public string name;
        public TDecimal otherAmount;
        public TGuid wallet;
    }
}
