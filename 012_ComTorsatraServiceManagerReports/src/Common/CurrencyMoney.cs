/*
 * Immutable amount tied to a currency code, converted to and from its transport form and usable
 * both as IMoney and as a summable value. Binary arithmetic first runs CheckCurrency, so mixing
 * currencies throws TorsatraException, and the result takes the left operand's currency. Equality
 * and the relational operators treat zero specially: any two zeros are equal, and the currency
 * check is skipped when either side is zero. CompareTo orders mixed currencies by currency code
 * before amount.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>This is a wrapper class for amount of a certain currency.</summary>
    public readonly struct CurrencyMoney : IComparable<CurrencyMoney>,
        IEquatable<CurrencyMoney>,
        IMoney,
        ICloneable,
        IComparable,
        IFormattable,
        ISummableValue
    {
        private readonly decimal cje;

        /// <summary>
        /// Key is built from the currency code passed in, as it is in the transport constructor.
        /// </summary>
        public CurrencyMoney(decimal decimalValue, CurrencyCode currencyCode)
        {
            cje = decimalValue;
            CurrencyCode = currencyCode;
            Key = new SummableCurrencyMoneyKey(currencyCode);
        }

        /// <summary>
        /// A null record gives zero in CurrencyCode.Empty, and a record without a value gives zero
        /// in its own currency. Otherwise both the amount and the currency come from the record.
        /// </summary>
        public CurrencyMoney(TCurrencyMoney? currencyMoney)
        {
            if (currencyMoney == null)
            {
                cje = 0;
                CurrencyCode = CurrencyCode.Empty;
            }
            else if (currencyMoney.value == null)
            {
                cje = 0;
                CurrencyCode = currencyMoney.currency.Create();
            }
            else
            {
                cje = TLConverter.GetDecimal(currencyMoney.value);
                CurrencyCode = currencyMoney.currency.Create();
            }

            // Comes after the branches because each branch sets CurrencyCode first, and the key is
            // built from it.
            Key = new SummableCurrencyMoneyKey(CurrencyCode);
        }

        /// <summary>Amount of money.</summary>
        /// <value>Amount.</value>
        public decimal Value => cje;

        /// <summary>Currency of amount.</summary>
        /// <value>Currency.</value>
        public CurrencyCode CurrencyCode { get; }

        /// <summary>
        /// True for 0 in any currency; unlike IsZero, it ignores the currency code.
        /// </summary>
        private bool IsZeroValue => Value == decimal.Zero;

        public TCurrencyMoney CreateTransport() =>
            new()
            {
                value = TLConverter.PrepareDecimal(Value),
                currency = CurrencyCode.ConvertToTransport()
            };

        public object Clone() => new CurrencyMoney(Value, CurrencyCode);

        public int CompareTo(CurrencyMoney other)
        {
            // Amounts are compared directly when the currencies match, when both are Empty, or
            // when either side is Any. For example, 5 in Any against 3 in any currency gives a
            // positive result.
            if ((CurrencyCode == CurrencyCode.Empty && other.CurrencyCode == CurrencyCode.Empty) ||
                CurrencyCode == other.CurrencyCode ||
                CurrencyCode == CurrencyCode.Any ||
                other.CurrencyCode == CurrencyCode.Any)
                return Value.CompareTo(other.Value);

            // With unlike currencies the amounts are ignored, and Empty sorts before every other
            // code.
            if (CurrencyCode == CurrencyCode.Empty)
                return -1;
            if (other.CurrencyCode == CurrencyCode.Empty)
                return 1;
            // Ordinal order of the code strings, so 100 in one currency can sort before 1 in
            // another.
            return string.Compare(CurrencyCode.Value, other.CurrencyCode.Value, StringComparison.Ordinal);
        }

        /// <summary>
        /// The cast throws for null or any other type.
        /// </summary>
        public int CompareTo(object value) => CompareTo((CurrencyMoney)value);

        public bool Equals(CurrencyMoney other) =>
            Value.Equals(other.Value) && Equals(CurrencyCode, other.CurrencyCode);

        public override bool Equals(object value)
        {
            if (value is CurrencyMoney money)
            {
                var currencyMoney = money;
                return Equals(currencyMoney);
            }

            // A non-CurrencyMoney argument is compared with the amount alone, so a boxed decimal
            // of the same amount returns true.
            return Value.Equals(value);
        }

        /// <summary>
        /// Mixes the amount hash, times 397, with the currency hash, since Equals compares both.
        /// </summary>
        public override int GetHashCode() => Value.GetHashCode() * 397 ^ CurrencyCode.GetHashCode();

        /// <summary>Creates <see cref="CurrencyMoney"/> with <see cref="CurrencyCode.Any"/> currency.</summary>
        /// <param name="objectValue">Amount.</param>
        /// <returns><see cref="CurrencyMoney"/> that can contain any currency.</returns>
        public static CurrencyMoney ParseAnyCurrency(object? objectValue) =>
            new(NumericUtils.ParseDecimal(objectValue), CurrencyCode.Any);

        public static CurrencyMoney operator +(CurrencyMoney value) => new(value.Value, value.CurrencyCode);

        public static CurrencyMoney operator -(CurrencyMoney value) => new(decimal.Negate(value.Value),
            value.CurrencyCode);

        public static CurrencyMoney operator ++(CurrencyMoney value) => new(decimal.Add(value.Value, decimal.One),
            value.CurrencyCode);

        public static CurrencyMoney operator --(CurrencyMoney value) =>
            new(decimal.Subtract(value.Value, decimal.One), value.CurrencyCode);

        /// <summary>
        /// Summing 2 and 3 in one currency gives 5 in it; with two different currencies
        /// CheckCurrency throws.
        /// </summary>
        public static CurrencyMoney operator +(CurrencyMoney d1, CurrencyMoney d2)
        {
            CheckCurrency(d1, d2);
            return new CurrencyMoney(decimal.Add(d1.Value, d2.Value), d1.CurrencyCode);
        }

        public static CurrencyMoney operator -(CurrencyMoney d1, CurrencyMoney d2)
        {
            CheckCurrency(d1, d2);
            return new CurrencyMoney(decimal.Subtract(d1.Value, d2.Value), d1.CurrencyCode);
        }

        public static CurrencyMoney operator *(CurrencyMoney d1, CurrencyMoney d2)
        {
            CheckCurrency(d1, d2);
            return new CurrencyMoney(decimal.Multiply(d1.Value, d2.Value), d1.CurrencyCode);
        }

        public static CurrencyMoney operator /(CurrencyMoney d1, CurrencyMoney d2)
        {
            CheckCurrency(d1, d2);
            // A zero divisor gives 0 in the left currency instead of throwing; for example, 10 / 0
            // gives 0.
            if (d2.Value == decimal.Zero)
                return new CurrencyMoney(decimal.Zero, d1.CurrencyCode);
            return new CurrencyMoney(decimal.Divide(d1.Value, d2.Value), d1.CurrencyCode);
        }

        public static CurrencyMoney operator %(CurrencyMoney d1, CurrencyMoney d2)
        {
            CheckCurrency(d1, d2);
            // There is no zero guard here, so decimal.Remainder throws DivideByZeroException when
            // d2 is zero.
            return new CurrencyMoney(decimal.Remainder(d1.Value, d2.Value), d1.CurrencyCode);
        }

        public static bool operator ==(CurrencyMoney d1, CurrencyMoney d2)
        {
            // Two zeros are equal whatever their currencies, although Equals returns false for 0
            // in two different currencies.
            if (d1.IsZeroValue && d2.IsZeroValue)
                return true;
            // Static object.Equals boxes both values and ends in Equals(CurrencyMoney), which
            // compares amount and currency.
            return Equals(d1, d2);
        }

        public static bool operator !=(CurrencyMoney d1, CurrencyMoney d2)
        {
            if (d1.IsZeroValue && d2.IsZeroValue)
                return false;
            return !Equals(d1, d2);
        }

        public static bool operator <(CurrencyMoney d1, CurrencyMoney d2)
        {
            // With a zero on either side only the amounts are compared, so 0 in one currency < 5
            // in another is true; two non-zero amounts in different currencies throw. The other
            // relational operators follow the same rule.
            if (!d1.IsZeroValue && !d2.IsZeroValue)
                CheckCurrency(d1, d2);
            return decimal.Compare(d1.Value, d2.Value) < 0;
        }

        public static bool operator <=(CurrencyMoney d1, CurrencyMoney d2)
        {
            if (!d1.IsZeroValue && !d2.IsZeroValue)
                CheckCurrency(d1, d2);
            return decimal.Compare(d1.Value, d2.Value) <= 0;
        }

        public static bool operator >(CurrencyMoney d1, CurrencyMoney d2)
        {
            if (!d1.IsZeroValue && !d2.IsZeroValue)
                CheckCurrency(d1, d2);
            return decimal.Compare(d1.Value, d2.Value) > 0;
        }

        public static bool operator >=(CurrencyMoney d1, CurrencyMoney d2)
        {
            if (!d1.IsZeroValue && !d2.IsZeroValue)
                CheckCurrency(d1, d2);
            return decimal.Compare(d1.Value, d2.Value) >= 0;
        }

        private static void CheckCurrency(CurrencyMoney d1, CurrencyMoney d2)
        {
            // Two Empty codes pass; any other mismatch throws, naming both codes.
            if (d1.CurrencyCode == CurrencyCode.Empty && d2.CurrencyCode == CurrencyCode.Empty)
                return;
            if (d1.CurrencyCode != d2.CurrencyCode)
                throw new TorsatraException($"Operands have different currencies: {d1.CurrencyCode} and {d2.CurrencyCode}");
        }

        /// <summary>
        /// The cast throws for other IMoney types; + then checks the currencies.
        /// </summary>
        IMoney IMoney.Add(IMoney money) => this + (CurrencyMoney)money;

        IComparable IMoney.MoneyType => CurrencyCode.Value;

        /// <summary>
        /// Needs both a zero amount and the Empty currency, so 0 in a real currency is not IsZero.
        /// </summary>
        public bool IsZero => Value == decimal.Zero && CurrencyCode == CurrencyCode.Empty;

        public string ToString(IFormatProvider? provider) => ToString(null, provider);

        IMoney IMoney.Clone(decimal value) => new CurrencyMoney(value, CurrencyCode);

        #region ISummableValue

        public ISummableValueKey Key { get; }

        public ISummableValue Add(ISummableValue value) => this + (CurrencyMoney)value;

        /// <summary>
        /// Plain decimal division: 10 over a count of 4 gives 2.5, and a count of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public ISummableValue Divide(int count) => new CurrencyMoney(Value / count, CurrencyCode);

        #endregion ISummableValue
        /// <summary>
        /// Formats the amount only; the currency code is not part of the text.
        /// </summary>
        public override string ToString() => ServerFormatProvider.FormatDecimal(Value, false);

        public string ToString(string? format, IFormatProvider? provider)
        {
            // Without a provider, or without an ICustomFormatter from it, the format string is
            // dropped and the plain amount text is returned.
            if (provider == null)
            {
                return ToString();
            }

            if (provider.GetFormat(typeof(ICustomFormatter)) is not ICustomFormatter formatter)
            {
                return ToString();
            }

            // The formatter receives the whole boxed struct, so it can read the currency as well
            // as the amount.
            return formatter.Format(format, this, provider);
        }
    }
}
