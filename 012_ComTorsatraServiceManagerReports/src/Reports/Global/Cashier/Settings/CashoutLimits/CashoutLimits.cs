/*
 * Holds the cashout limits for one wallet type: bounds for a single cashout, a period in hours,
 * and caps on the number and amount of cashouts per period. Equality and hashing cover the wallet
 * type and every limit value but not Guid. Two objects with different Guids and the same limits
 * therefore compare equal.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;

public class CashoutLimits : IEquatable<CashoutLimits>
{
    public CashoutLimits(BLBaseGUID walletType, BLBaseGUID guid)
    {
        // A wallet type is required, while guid may be null.
        WalletType = walletType ?? throw new ArgumentNullException(nameof(walletType));
        Guid = guid;
    }

    public BLBaseGUID Guid { get; }
    public BLBaseGUID WalletType { get; }

    // 0 means unlim
    public decimal MinSingle { get; private set; }

    // 0 means unlim
    public decimal MaxSingle { get; private set; }

    /// <summary>
    /// A zero on either side skips the order check. (500, 0) is accepted as a minimum of 500 with
    /// no maximum, (500, 100) throws, and (100, 100) passes.
    /// </summary>
    public void SetMinMaxSingle(decimal minSingle, decimal maxSingle)
    {
        if (minSingle != decimal.Zero && maxSingle != decimal.Zero && minSingle > maxSingle)
        {
            throw new ArgumentException($"{nameof(maxSingle)} must be greater than {nameof(minSingle)}");
        }

        MinSingle = minSingle;
        MaxSingle = maxSingle;
    }

    public int PeriodHours { get; set; }

    // 0 means unlim
    public int MaxNumberForPeriod { get; set; }

    // 0 means unlim
    public decimal MaxAmountForPeriod { get; set; }

    public bool Equals(CashoutLimits other)
    {
        if (other == null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // WalletType is compared through object.Equals, so BLBaseGUID's own equality decides it.
        return Equals(WalletType, other.WalletType) &&
               MinSingle == other.MinSingle &&
               MaxSingle == other.MaxSingle &&
               PeriodHours == other.PeriodHours &&
               MaxNumberForPeriod == other.MaxNumberForPeriod &&
               MaxAmountForPeriod == other.MaxAmountForPeriod;
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as CashoutLimits);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(WalletType, MinSingle, MaxSingle, PeriodHours, MaxNumberForPeriod, MaxAmountForPeriod);
    }
}
