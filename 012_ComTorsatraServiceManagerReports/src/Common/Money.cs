/*
 * Represents an amount of money tied to a wallet GUID and an optional pocket, with arithmetic,
 * ordering, equality and formatting for report code. Every operation builds a new struct. Binary
 * arithmetic runs CheckWallets first, then copies the wallet, pocket and ExtendedPrecision from
 * the left operand. CheckWallets is skipped when both sides have neither wallet nor pocket, and
 * the ordering operators also skip it when either side is zero, so a zero compares against any
 * wallet. Each instance carries a summable key built from its wallet and pocket, which lets sums
 * be grouped and added through ISummableValue.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common
{
    using System;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.General;
    using Com.Torsatra.ServiceManager.Utils;
    using JetBrains.Annotations;

    public struct Money : IComparable<Money>, IEquatable<Money>, IMoney, ICloneable, IComparable, IFormattable, ISummableValue
    {
        /// <summary>
        /// Resolves to the decimal overload with its default pocket, so ZERO has a null wallet and
        /// the Cash pocket.
        /// </summary>
        public static readonly Money ZERO = new Money(0.0m, null, false);
        /// <summary>
        /// Sentinel wallet: CompareTo orders by value alone when either side holds it, as amounts
        /// built by ParseAnyWallet do.
        /// </summary>
        public static readonly BLBaseGUID ANY_WALLET = new BLBaseGUID(-10L, -10L);

        public Money(BLBaseGUID wallet) : this(0.0m, wallet, false)
        {
        }

        /// <summary>
        /// Zero amount with an explicit pocket, which may be null, unlike the decimal overload that
        /// forces Cash.
        /// </summary>
        public Money(BLBaseGUID wallet, PocketType? pocket) : this(0.0m, wallet, pocket, false)
        {
        }

        /// <summary>
        /// Defaults the pocket to Cash, so an amount built here has a non-null Pocket even with no
        /// wallet. The amount is kept in the given wallet as it is: convert, which callers pass as
        /// false, asks for no conversion to another wallet.
        /// </summary>
        public Money(decimal decimalValue, BLBaseGUID wallet = null, bool extendedPrecision = false, bool convert = false)
            : this(decimalValue, wallet, PocketType.Cash, extendedPrecision)
        {
        }

        /// <summary>
        /// Every other constructor and operator ends up here. Key is built from the same wallet and
        /// pocket, so it matches them for the lifetime of the instance.
        /// </summary>
        public Money(decimal decimalValue, BLBaseGUID wallet, PocketType? pocket, bool extendedPrecision = false)
        {
            Value = decimalValue;
            Wallet = wallet;
            Pocket = pocket;
            ExtendedPrecision = extendedPrecision;
            Key = new SummableValue.SummableMoneyKey(wallet, pocket);
        }

        public decimal Value { get; }

        public BLBaseGUID Wallet { get; }

        public PocketType? Pocket { get; }

        /// <summary>
        /// Looks only at the amount, unlike IsZero, which also needs a null wallet.
        /// </summary>
        private bool IsZeroValue => Value == 0m;

        public bool ExtendedPrecision { get; }

        public object Clone() => new Money(Value, Wallet);

        /// <summary>
        /// Orders by value alone when both sides share a wallet and pocket, both lack a wallet and
        /// pocket, or either holds ANY_WALLET. Otherwise a null wallet sorts before a set one,
        /// different wallets use the wallet's own order, and within one wallet a null pocket sorts
        /// first and set pockets follow their enum order.
        /// </summary>
        public int CompareTo(Money other)
        {
            if (Wallet == null && other.Wallet == null && Pocket == null && other.Pocket == null ||
                Equals(Wallet, other.Wallet) && Pocket == other.Pocket ||
                Wallet != null && Wallet.Equals(ANY_WALLET) || other.Wallet != null && other.Wallet.Equals(ANY_WALLET))
            {
                return Value.CompareTo(other.Value);
            }

            if (Wallet == null && other.Wallet != null)
            {
                return -1;
            }

            if (!Equals(Wallet, other.Wallet))
            {
                return Wallet.CompareTo(other.Wallet);
            }

            // Wallets are equal here but pockets differ, so at most one pocket is null.
            if (Pocket == null)
            {
                return -1;
            }

            if (other.Pocket == null)
            {
                return 1;
            }

            return Pocket.Value.CompareTo(other.Pocket.Value);
        }

        /// <summary>
        /// The argument is cast straight to Money, so a value of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public int CompareTo([NotNull] object value) => CompareTo((Money) value);

        /// <summary>
        /// Strict equality: amount, wallet and pocket must all match, so zeros in two wallets are
        /// unequal here though == treats them as equal.
        /// </summary>
        public bool Equals(Money other) =>
            Value == other.Value && Equals(Wallet, other.Wallet) && Pocket == other.Pocket;

        public override bool Equals(object value)
        {
            if (value is Money money)
            {
                return Equals(money);
            }

            // A non-Money argument is compared with the decimal amount, so Equals(5m) is true for
            // an amount of 5.
            return Value.Equals(value);
        }

        /// <summary>
        /// Combines the amount, wallet and pocket, the same fields Equals compares.
        /// </summary>
        public override int GetHashCode() =>
            ((Value.GetHashCode() * 397) ^ (Wallet != null ? Wallet.GetHashCode() : 0)) * 397 ^ (Pocket.HasValue ? Pocket.GetHashCode() : 0);

        /// <summary>
        /// The parsed amount gets a null wallet and the Cash pocket from the decimal constructor.
        /// </summary>
        public static Money Parse(object objectValue) => new Money(NumericUtils.ParseDecimal(objectValue));

        public static Money ParseAnyWallet(object objectValue) => new Money(NumericUtils.ParseDecimal(objectValue), ANY_WALLET);

        #region Operators

        public static Money operator +(Money value) => new Money(value.Value, value.Wallet, value.Pocket, value.ExtendedPrecision);

        public static Money operator -(Money value) => new Money(-value.Value, value.Wallet, value.Pocket, value.ExtendedPrecision);

        public static Money operator ++(Money value) => new Money(value.Value + 1, value.Wallet, value.Pocket, value.ExtendedPrecision);

        public static Money operator --(Money value) => new Money(value.Value - 1, value.Wallet, value.Pocket, value.ExtendedPrecision);

        /// <summary>
        /// CheckWallets throws first if the operands disagree; the result keeps the left operand's
        /// wallet, pocket and precision flag.
        /// </summary>
        public static Money operator +(Money d1, Money d2)
        {
            CheckWallets(d1, d2);
            return new Money(d1.Value + d2.Value, d1.Wallet, d1.Pocket, d1.ExtendedPrecision);
        }

        public static Money operator -(Money d1, Money d2)
        {
            CheckWallets(d1, d2);
            return new Money(d1.Value - d2.Value, d1.Wallet, d1.Pocket, d1.ExtendedPrecision);
        }

        /// <summary>
        /// Scaling by a plain decimal needs no wallet check.
        /// </summary>
        public static Money operator *(Money d1, decimal d2) => new Money(d1.Value * d2, d1.Wallet, d1.Pocket, d1.ExtendedPrecision);

        public static Money operator /(Money d1, Money d2)
        {
            CheckWallets(d1, d2);
            if (d2.Value == 0)
            {
                // Dividing by a zero amount gives zero in the same wallet and pocket rather than
                // throwing.
                return new Money(0m, d1.Wallet, d1.Pocket, d1.ExtendedPrecision);
            }

            return new Money(d1.Value / d2.Value, d1.Wallet, d1.Pocket, d1.ExtendedPrecision);
        }

        public static Money operator %(Money d1, Money d2)
        {
            CheckWallets(d1, d2);
            return new Money(d1.Value % d2.Value, d1.Wallet, d1.Pocket, d1.ExtendedPrecision);
        }

        /// <summary>
        /// Any two zero amounts are equal whatever their wallets: zero in wallet A == ZERO is true,
        /// while Equals returns false for the same pair.
        /// </summary>
        public static bool operator ==(Money d1, Money d2)
        {
            if (d1.IsZeroValue && d2.IsZeroValue)
            {
                return true;
            }

            return d1.Equals(d2);
        }

        public static bool operator !=(Money d1, Money d2)
        {
            if (d1.IsZeroValue && d2.IsZeroValue)
            {
                return false;
            }

            return !d1.Equals(d2);
        }

        /// <summary>
        /// The wallet check runs only when both sides are nonzero. So Money(5, A) &lt; ZERO is
        /// false without throwing, while Money(5, A) &lt; Money(7, B) throws because the wallets
        /// differ.
        /// </summary>
        public static bool operator <(Money d1, Money d2)
        {
            if (!d1.IsZeroValue && !d2.IsZeroValue)
            {
                CheckWallets(d1, d2);
            }

            return decimal.Compare(d1.Value, d2.Value) < 0;
        }
    
        public static bool operator <=(Money d1, Money d2)
        {
            if (!d1.IsZeroValue && !d2.IsZeroValue)
            {
                CheckWallets(d1, d2);
            }

            return decimal.Compare(d1.Value, d2.Value) <= 0;
        }
        
        public static bool operator >(Money d1, Money d2)
        {
            if (!d1.IsZeroValue && !d2.IsZeroValue)
            {
                CheckWallets(d1, d2);
            }

            return decimal.Compare(d1.Value, d2.Value) > 0;
        }

        public static bool operator >=(Money d1, Money d2)
        {
            if (!d1.IsZeroValue && !d2.IsZeroValue)
            {
                CheckWallets(d1, d2);
            }

            return decimal.Compare(d1.Value, d2.Value) >= 0;
        }
        #endregion Operators

        public Money Abs() => new Money(Math.Abs(Value), Wallet, Pocket, ExtendedPrecision);

        /// <summary>
        /// Returns without checking only when neither operand has a wallet or a pocket. Otherwise
        /// the wallets and then the pockets must be equal, or a TorsatraException is thrown; two
        /// null wallets that both have the Cash pocket pass.
        /// </summary>
        private static void CheckWallets(Money d1, Money d2)
        {
            if (d1.Wallet == null && d2.Wallet == null && d1.Pocket == null && d2.Pocket == null)
            {
                return;
            }

            if (!Equals(d1.Wallet, d2.Wallet))
            {
                throw new TorsatraException($"Operands have different wallets: {d1.Wallet} and {d2.Wallet}");
            }

            if (!Equals(d1.Pocket, d2.Pocket))
            {
                throw new TorsatraException($"Operands have different pocket: {d1.Pocket} and {d2.Pocket}");
            }
        }

        /// <summary>
        /// The cast throws for an argument that is not a Money, and the + operator then applies the
        /// wallet check.
        /// </summary>
        IMoney IMoney.Add(IMoney money) => this + (Money)money;

        IComparable IMoney.MoneyType => Wallet;

        /// <summary>
        /// True only for a zero amount with no wallet, such as ZERO; a zero in a real wallet is not
        /// IsZero.
        /// </summary>
        public bool IsZero => Value == 0m && Wallet == null;

        public string ToString(IFormatProvider provider) => this.ToString(null, provider);

        IMoney IMoney.Clone(decimal value) => new Money(value, Wallet, Pocket, ExtendedPrecision);

        public ISummableValueKey Key { get; }

        public ISummableValue Add(ISummableValue value) => this + (Money)value;

        /// <summary>
        /// Averages over count items and keeps the wallet and pocket; decimal division by a count
        /// of 0 throws DivideByZeroException.
        /// </summary>
        public ISummableValue Divide(int count) => new Money(Value / count, Wallet, Pocket, ExtendedPrecision);

        private string GetValueString() => ServerFormatProvider.FormatDecimal(Value, ExtendedPrecision);

        public override string ToString() => GetValueString();

        /// <summary>
        /// Hands the whole Money to the provider's ICustomFormatter when the provider supplies one;
        /// with no provider, or no formatter, it falls back to the plain decimal text.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            if (provider == null)
            {
                return GetValueString();
            }

            var formatter = (ICustomFormatter) provider.GetFormat(typeof (ICustomFormatter));
            return formatter == null ? GetValueString() : formatter.Format(format, this, provider);
        }
    }
}
