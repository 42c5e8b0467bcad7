/*
 * Holds a decimal amount with an ISO currency code string, as an IMoney used alongside Money. It
 * can be built from a transport TRsAmount. Addition requires matching codes unless both are null,
 * and it keeps the left operand's code. Ordering compares values within one currency and otherwise
 * sorts by code.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common
{
    using System;
    using BizLogic;
    using General;
    using TransportLayer;

    public struct RsAmount : IMoney, IComparable, ICloneable, IFormattable, IEquatable<RsAmount>, IComparable<RsAmount>
    {
        private readonly string currencyIsoCode;
        private readonly decimal value;

        public RsAmount(decimal value, string currencyIsoCode)
        {
            this.value = value;
            this.currencyIsoCode = currencyIsoCode;
        }

        /// <summary>
        /// A null transport object gives a zero amount with a null code, which IsZero counts as
        /// zero.
        /// </summary>
        public RsAmount(TRsAmount rsAmount)
        {
            if (rsAmount != null)
            {
                currencyIsoCode = rsAmount.currencyIsoCode;
                value = TLConverter.GetDecimal(rsAmount.value);
            }
            else
            {
                currencyIsoCode = null;
                value = default;
            }
        }

        public readonly string CurrencyIsoCode => currencyIsoCode;

        public readonly decimal Value => value;

        /// <summary>
        /// Two null codes pass; any other mismatch, including a null code against a set one, throws
        /// TorsatraException.
        /// </summary>
        private static void CheckWallets(RsAmount d1, RsAmount d2)
        {
            if (d1.CurrencyIsoCode == null && d2.CurrencyIsoCode == null)
            {
                return;
            }

            if (!Equals(d1.CurrencyIsoCode, d2.CurrencyIsoCode))
            {
                throw new TorsatraException("Operands have different iso codes: " + d1.CurrencyIsoCode + " and " + d2.CurrencyIsoCode);
            }
        }

        public static RsAmount operator +(RsAmount d1, RsAmount d2)
        {
            CheckWallets(d1, d2);
            return new RsAmount(d1.Value + d2.Value, d1.CurrencyIsoCode);
        }

        IMoney IMoney.Add(IMoney money) => this + (RsAmount)money;

        public override string ToString() => ServerFormatProvider.FormatDecimal(Value, false);

        /// <summary>
        /// Unlike Money, this throws when the provider has no ICustomFormatter, instead of falling
        /// back to plain text.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            if (provider == null)
            {
                return ServerFormatProvider.FormatDecimal(Value, false);
            }

            var formatter = (ICustomFormatter)provider.GetFormat(typeof(ICustomFormatter));
            if (formatter == null)
            {
                throw new TorsatraException(
                    $"Can't find formatter for provider type: {provider.GetType()}");
            }

            return formatter.Format(format, this, provider);
        }

        IComparable IMoney.MoneyType => CurrencyIsoCode;

        /// <summary>
        /// A zero amount that has a currency code still counts as nonzero here.
        /// </summary>
        bool IMoney.IsZero => Value == default && CurrencyIsoCode == null;

        string IMoney.ToString(IFormatProvider provider) => this.ToString(null, provider);

        IMoney IMoney.Clone(decimal value) => new RsAmount(value, CurrencyIsoCode);

        decimal IMoney.Value => Value;

        object ICloneable.Clone() => new RsAmount(Value, CurrencyIsoCode);

        public bool Equals(RsAmount other) =>
            Value.Equals(other.Value) && CurrencyIsoCode == other.CurrencyIsoCode;

        public override bool Equals(object other)
        {
            if (other is RsAmount value)
            {
                return Equals(value);
            }

            // A non-RsAmount argument is compared with the decimal amount itself.
            return Value.Equals(other);
        }

        public override int GetHashCode() =>
            Value.GetHashCode() * 397 ^ (CurrencyIsoCode != null ? CurrencyIsoCode.GetHashCode() : 0);

        int IComparable.CompareTo(object obj) => CompareTo((RsAmount)obj);

        /// <summary>
        /// Orders by value when the codes are both null, are equal, or either is empty. Otherwise a
        /// null code sorts first, and other codes go by ordinal text, so 5 EUR sorts before 1 USD.
        /// </summary>
        public int CompareTo(RsAmount other)
        {
            if (CurrencyIsoCode == null && other.CurrencyIsoCode == null || Equals(CurrencyIsoCode, other.CurrencyIsoCode) || CurrencyIsoCode != null && CurrencyIsoCode == string.Empty || other.CurrencyIsoCode != null && other.CurrencyIsoCode == string.Empty)
            {
                return Value.CompareTo(other.Value);
            }

            if (CurrencyIsoCode == null)
            {
                return -1;
            }

            return string.Compare(CurrencyIsoCode, other.CurrencyIsoCode, StringComparison.Ordinal);
        }
    }
}
