/*
 * Keys summable money by currency. Every instance carries the Money value type and a CurrencyCode,
 * and both equality and hashing combine the base key with that code, so equal keys hash alike.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    internal class SummableCurrencyMoneyKey : SummableValueKey, IEquatable<SummableCurrencyMoneyKey>
    {
        public SummableCurrencyMoneyKey(CurrencyCode currencyCode) 
            : base(SummableValueType.Money) => CurrencyCode = currencyCode;
        public CurrencyCode CurrencyCode { get; }
        public bool Equals(SummableCurrencyMoneyKey other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            // Static object.Equals treats two null codes as equal.
            return base.Equals(other) && Equals(CurrencyCode, other.CurrencyCode);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The exact runtime type must match, so an instance of a derived type never equals
            // this one.
            return obj.GetType() == GetType() && Equals((SummableCurrencyMoneyKey)obj);
        }

        public override int GetHashCode()
        {
            // The * operator binds tighter than ^. With a base hash of 5 and a currency hash of 3,
            // 5 * 397 = 1985 and 1985 ^ 3 = 1986. A null code contributes 0.
            return base.GetHashCode() * 397 ^ (CurrencyCode != null ? CurrencyCode.GetHashCode() : 0);
        }
    }
}
