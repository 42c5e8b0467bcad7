/*
 * Deposit bonus settings for a currency and a payment system, with an optional player; @default is
 * escaped because default is a C# keyword. Also holds bonus settings, a minimum deposit and reward
 * memo texts.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDepositBonusSettings : TIdentifiableTransportObject
    {
        public TAbstractBonusSetting[]? bonusesSettings;
        public TCurrencyCode? currency;
        public bool @default;
        public TDecimal? minDepositAmount;
        public TGuid? paymentSystem;
        public TPlayer? player;
        public TTextSource[]? rewardsMemo;
        public TGuid? type;
    }

}
