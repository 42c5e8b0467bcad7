/*
 * Keys summable money by wallet and optional pocket type, always under the Money value type.
 * Equality needs the base key, the wallet and the pocket type to match, and hashing mixes the same
 * three parts.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    internal class SummableMoneyKey : SummableValueKey, IEquatable<SummableMoneyKey>
    {
        public SummableMoneyKey(BLBaseGUID wallet, PocketType? pocketType)
            : base(SummableValueType.Money)
        {
            Wallet = wallet;
            PocketType = pocketType;
        }

        public BLBaseGUID Wallet { get; }
        public PocketType? PocketType { get; }

        public bool Equals(SummableMoneyKey other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return base.Equals(other) && Equals(Wallet, other.Wallet) && PocketType == other.PocketType;
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Requires an exact runtime type match, as in the currency key.
            return obj.GetType() == GetType() && Equals((SummableMoneyKey)obj);
        }

        public override int GetHashCode()
        {
            // Each step multiplies by 397 and then XORs in the next part. For a base hash of 5,
            // wallet 3 and pocket 2: 5 * 397 ^ 3 = 1986, then 1986 * 397 = 788442, and 788442 ^ 2
            // = 788440. A null wallet contributes 0.
            return ((base.GetHashCode() * 397) ^ (Wallet != null ? Wallet.GetHashCode() : 0)) * 397 ^
                   PocketType.GetHashCode();
        }
    }
}
