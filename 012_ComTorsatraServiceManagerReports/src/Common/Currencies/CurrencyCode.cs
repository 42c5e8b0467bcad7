/*
 * Record wrapper around a currency code string, ordered by ordinal comparison and convertible to
 * string implicitly.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Common.Currencies
{
    public record CurrencyCode(string Value) : IComparable<CurrencyCode>
    {
        /// <summary>
        /// Each access builds a new instance, but record value equality still makes it equal to any
        /// code holding the same text.
        /// </summary>
        public static CurrencyCode Empty => new CurrencyCode("Empty");

        public static CurrencyCode Any => new CurrencyCode("Any");

        public override string ToString() => Value;

        public static implicit operator string(CurrencyCode code) => code.Value;

        /// <summary>
        /// Null sorts before any code; otherwise codes are ordered by case-sensitive ordinal
        /// comparison of their text.
        /// </summary>
        public int CompareTo(CurrencyCode? other)
        {
            if (ReferenceEquals(this, other))
            {
                return 0;
            }
            if (other is null)
            {
                return 1;
            }

            return string.Compare(Value, other.Value, StringComparison.Ordinal);
        }
    }
}
