/*
 * Deposit entry for cashout: deposit currency and payment system, plus the withdrawal amount and
 * currency.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDepositForCashout : TIdentifiableTransportObject
    {
        public TCurrencyCode? depositCurrency;
        public TGuid? paymentSystemType;
        public TMoney? withdrawalAmount;
        public TCurrencyCode? withdrawalCurrency;
    }
}
