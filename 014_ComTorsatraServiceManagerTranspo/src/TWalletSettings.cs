/*
 * Holds wallet settings: whether exchanges are allowed, and for play money and tokens each a reset
 * value, period type and period count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWalletSettings : TBaseTransportObject
    {
        public bool allowWalletExchanges;
        public int playMoneyResetPeriodCount;
        public TGuid playMoneyResetPeriodType;
        public TMoney playMoneyResetValue;
        public int tokensResetPeriodCount;
        public TGuid tokensResetPeriodType;
        public TMoney tokensResetValue;
    }
}
