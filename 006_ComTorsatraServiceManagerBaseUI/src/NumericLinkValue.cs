/*
 * LinkValue for numbers: it holds a long or no value, shows it with group separators, and compares
 * and converts through decimal. The numeric IConvertible members pass Value to Convert with the
 * given provider, while the boolean, char, byte, date and ToType members throw
 * NotImplementedException. For mixed-type ordering and for equality the other side is turned into
 * decimal, with an empty string counting as zero. The overridden Equals(object) only accepts other
 * NumericLinkValue instances.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class NumericLinkValue : LinkValue, IConvertible, IEquatable<NumericLinkValue>
    {
        /// <summary>
        /// No value: ToString shows "...", and the numeric conversions return 0, as Convert does
        /// for null.
        /// </summary>
        public NumericLinkValue(bool showlink) : base(null, showlink)
        {
        }

        public NumericLinkValue(long value, bool showlink)
            : base(value, showlink)
        {
        }

        #region IConvertible Members

        public TypeCode GetTypeCode()
        {
            // Reports Object rather than a numeric type code, even though Value is a long.
            return TypeCode.Object;
        }

        public bool ToBoolean(IFormatProvider provider)
        {
            throw new NotImplementedException();
        }

        public char ToChar(IFormatProvider provider)
        {
            throw new NotImplementedException();
        }

        public sbyte ToSByte(IFormatProvider provider)
        {
            throw new NotImplementedException();
        }

        public byte ToByte(IFormatProvider provider)
        {
            throw new NotImplementedException();
        }

        public short ToInt16(IFormatProvider provider)
        {
            return Convert.ToInt16(Value, provider);
        }

        public ushort ToUInt16(IFormatProvider provider)
        {
            return Convert.ToUInt16(Value, provider);
        }

        public int ToInt32(IFormatProvider provider)
        {
            return Convert.ToInt32(Value, provider);
        }

        public uint ToUInt32(IFormatProvider provider)
        {
            return Convert.ToUInt32(Value, provider);
        }

        public long ToInt64(IFormatProvider provider)
        {
            return Convert.ToInt64(Value, provider);
        }

        public ulong ToUInt64(IFormatProvider provider)
        {
            return Convert.ToUInt64(Value, provider);
        }

        public float ToSingle(IFormatProvider provider)
        {
            return Convert.ToSingle(Value, provider);
        }

        public double ToDouble(IFormatProvider provider)
        {
            return Convert.ToDouble(Value, provider);
        }

        public decimal ToDecimal(IFormatProvider provider)
        {
            return Convert.ToDecimal(Value, provider);
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            throw new NotImplementedException();
        }

        public string ToString(IFormatProvider provider)
        {
            return Convert.ToString(Value, provider);
        }

        public object ToType(Type conversionType, IFormatProvider provider)
        {
            throw new NotImplementedException();
        }

        #endregion

        protected override int InternalCompareTo(object anotherValue)
        {
            // Reached from CompareTo when the other value's runtime type differs, such as a string
            // "7" against this 5, which compares 5 with 7 and gives a negative result; a null
            // Value converts to 0.
            return decimal.Compare(Convert.ToDecimal(Value), PrepareDecimal(anotherValue));
        }

        protected override bool InternalEquals(object obj)
        {
            // Both sides become decimals, so a long 5 equals an int 5 or the string "5".
            return PrepareDecimal(obj).Equals(Convert.ToDecimal(Value));
        }

        private static decimal PrepareDecimal(object obj)
        {
            // An empty string counts as zero; any other text goes to Convert.ToDecimal, which
            // parses it with the current culture and throws if it is not a number.
            if (obj is string && obj.Equals(string.Empty))
            {
                return decimal.Zero;
            }

            return Convert.ToDecimal(obj);
        }

        public override string ToString()
        {
            if (Value == null)
            {
                return "...";
            }

            if (Value is long longValue)
            {
                // N0 adds group separators and no decimals, so 1234567 gives "1,234,567" under an
                // English culture.
                return longValue.ToString("N0");
            }

            return base.ToString();
        }

        public bool Equals(NumericLinkValue other)
        {
            if (other == null)
            {
                return false;
            }

            // Values are compared as decimals, so two instances without values are equal, and one
            // without a value equals one holding 0, since null converts to 0.
            return InternalEquals(other.Value);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type match required; unlike the base class, other types get no InternalEquals
            // fallback here.
            if (obj.GetType() != typeof (NumericLinkValue))
            {
                return false;
            }

            return Equals((NumericLinkValue) obj);
        }

        public override int GetHashCode()
        {
            // Uses the base hash of the wrapped value, so equal longs hash alike and a null value
            // gives 0.
            return base.GetHashCode();
        }
    }
}
