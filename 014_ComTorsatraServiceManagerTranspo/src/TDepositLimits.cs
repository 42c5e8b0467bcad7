/*
 * Deposit limits per currency and payment system, with an optional user: minimum and maximum
 * single amount, total amount and count limits over limitPeriod, and the active and @default
 * flags. @default is escaped because default is a keyword.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDepositLimits : TIdentifiableTransportObject
    {
        public TCurrencyCode currency;
        public bool currencyActive;
        public bool @default;
        public TCurrencyMoney? depositsAmountLimit;
        public int depositsNumberLimit;
        public int limitPeriod;
        public TCurrencyMoney? maxSingleDepositAmount;
        public TCurrencyMoney? minSingleDepositAmount;
        public TGuid? paymentSystemType;
        public TUser? user;
    }
}
