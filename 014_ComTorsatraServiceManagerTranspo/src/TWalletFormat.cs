/*
 * Holds display rules for a wallet/pocket pair: currency code, symbol with its position and
 * spacing, a suffix, and digits shown.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWalletFormat : TBaseTransportObject
    {
        public string currencyCode;
        public int fractionDigitsForShow;
        public TGuid pocket;
        public bool spaceRequired;
        public string suffix;
        public string symbol;
        public bool symbolPrecedesAmount;
        public TGuid wallet;
    }
}
