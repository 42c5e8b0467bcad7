/*
 * Wraps a raw value together with its display form, so a grid can show the formatted text while
 * equality, ordering and numeric conversion use the raw value where it supports them. Equality and
 * ordering fall back to the formatted value when the raw value lacks IEquatable<T> or IComparable,
 * and for LinkValue pairs whose inner values are not both IComparable. FormattedObjectUtils builds
 * instances by reflection for a runtime type, because the generic class is internal, and unwraps
 * them back to raw values.
 */
using System;
using System.Linq;
using System.Reflection;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base
{
    internal class FormattedObject<T> : IFormattedObject, IEquatable<FormattedObject<T>>, IComparable, IComparable<FormattedObject<T>>, IConvertible
    {
        private readonly T value;
        private readonly object formattedValue;
        /// <summary>
        /// Text of the formatted value, captured once at construction; it is null when
        /// formattedValue is null.
        /// </summary>
        private readonly string text;

        public FormattedObject(T value, object formattedValue)
        {
            this.value = value;
            this.formattedValue = formattedValue;

            text = formattedValue?.ToString();
        }

        object IFormattedObject.Value
        {
            get { return value; }
        }

        object IFormattedObject.FormattedValue
        {
            get { return formattedValue; }
        }

        #region IEquatable<FormattedObject<T>> Members

        /// <summary>
        /// A null raw value is not IEquatable&lt;T&gt;, so it is compared by formatted value. For
        /// example, two LinkValue objects whose inner values are both IComparable compare by raw
        /// value; if either inner value is not, the formatted values decide.
        /// </summary>
        public bool Equals(FormattedObject<T> other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            var equatable = value as IEquatable<T>;
            if (equatable == null)
            {
                return Equals(formattedValue, other.formattedValue);
            }

            var otherValue = other.value;

            // for null comparing need to use IComparable. In another cases need to use Value for IEquatable<T>
            if (value is LinkValue linkValue && otherValue is LinkValue otherLinkValue)
            {
                if (linkValue.Value is IComparable && otherLinkValue.Value is IComparable)
                {
                    return equatable.Equals(other.value);
                }
            }
            else
            {
                return equatable.Equals(other.value);
            }

            // Reached only for LinkValue pairs whose inner values are not both IComparable.
            return Equals(formattedValue, other.formattedValue);
        }

        #endregion

        /// <summary>
        /// DBNull maps to null, so it is treated like a missing object. Null passes through the
        /// cast as null, and any other object that is not a FormattedObject&lt;T&gt; makes the cast
        /// throw InvalidCastException.
        /// </summary>
        private static FormattedObject<T> Cast(object obj)
        {
            if (obj is DBNull)
            {
                return null;
            }

            return (FormattedObject<T>)obj;
        }

        /// <summary>
        /// The exact type check keeps Cast from throwing, so objects of a different type are simply
        /// unequal.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return Equals(Cast(other));
        }

        /// <summary>
        /// Hashes the raw value when Equals compares it; otherwise hashes formattedValue, with
        /// null giving 0.
        /// </summary>
        public override int GetHashCode()
        {
            if (!(value is IEquatable<T>) || value is LinkValue)
            {
                return formattedValue?.GetHashCode() ?? 0;
            }

            // Value is non-null here, because the is test above fails on null.
            return value.GetHashCode();
        }

        #region IComparable<FormattedObject<T>> Members

        /// <summary>
        /// Any instance sorts after null. Raw IComparable values decide first, except for LinkValue
        /// pairs without comparable inner values. Otherwise a null formatted value sorts before a
        /// non-null one, a comparable formatted value compares itself with the other's, and
        /// anything else counts as equal.
        /// </summary>
        public int CompareTo(FormattedObject<T> other)
        {
            if (other == null)
            {
                return 1;
            }

            var comparable = value as IComparable;
            if (comparable != null)
            {
                // other is known to be non-null here.
                var otherValue = other.value;

                // inside IComparable implemented checking if null. In another case need to use Value for  IComparable
                if (value is LinkValue linkValue && otherValue is LinkValue otherLinkValue)
                {
                    if (linkValue.Value is IComparable && otherLinkValue.Value is IComparable)
                    {
                        return comparable.CompareTo(otherValue);
                    }
                }
                else
                {
                    return comparable.CompareTo(otherValue);
                }
            }

            if (formattedValue == null && other.formattedValue != null)
            {
                return -1;
            }

            if (formattedValue is IComparable thisComparable)
            {
                return thisComparable.CompareTo(other.formattedValue);
            }

            return 0;
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// DBNull and null both become null through Cast, so this instance sorts after them.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo(Cast(obj));
        }

        #endregion

        /// <summary>
        /// Uses the text cached at construction, giving an empty string when the formatted value
        /// was null.
        /// </summary>
        public override string ToString()
        {
            return text ?? string.Empty;
        }

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotImplementedException();
        }

        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotImplementedException();
        }

        [CLSCompliant(false)]
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotImplementedException();
        }

        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Numeric conversions use the raw value and return 0 when it is not IConvertible;
        /// out-of-range values make Convert throw OverflowException.
        /// </summary>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            return value as IConvertible == null ? (short)0 : Convert.ToInt16(value, provider);
        }

        [CLSCompliant(false)]
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            return value as IConvertible == null ? (ushort)0 : Convert.ToUInt16(value, provider);
        }

        int IConvertible.ToInt32(IFormatProvider provider)
        {
            return value as IConvertible == null ? 0 : Convert.ToInt32(value, provider);
        }

        [CLSCompliant(false)]
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            return value as IConvertible == null ? 0 : Convert.ToUInt32(value, provider);
        }

        long IConvertible.ToInt64(IFormatProvider provider)
        {
            return value as IConvertible == null ? 0 : Convert.ToInt64(value, provider);
        }

        [CLSCompliant(false)]
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            return value as IConvertible == null ? 0 : Convert.ToUInt64(value, provider);
        }

        float IConvertible.ToSingle(IFormatProvider provider)
        {
            return value as IConvertible == null ? 0 : Convert.ToSingle(value, provider);
        }

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return value as IConvertible == null ? 0 : Convert.ToDouble(value, provider);
        }

        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            return value as IConvertible == null ? 0 : Convert.ToDecimal(value, provider);
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Converts the raw value, not the formatted text that ToString returns.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return Convert.ToString(value, provider) ?? string.Empty;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    public static class FormattedObjectUtils
    {
        /// <summary>
        /// For FormattedObject&lt;X&gt; this returns PropDescWrapper.GetInnerType applied to X; any
        /// other type is returned unchanged.
        /// </summary>
        public static Type GetFormattedObjectInnerType(Type type)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(FormattedObject<>))
            {
                return PropDescWrapper.GetInnerType(type.GetGenericArguments().First());
            }

            return type;
        }

        public static Type GetFormattedObjectGenericType(Type type)
        {
            return typeof(FormattedObject<>).MakeGenericType(type);
        }

        /// <summary>
        /// Activator uses the public (T, object) constructor, so value must fit the given type.
        /// </summary>
        public static object CreateFormattedObject(Type type, object value, object formattedValue)
        {
            Type formattedObjectGenericType = GetFormattedObjectGenericType(type);

            return Activator.CreateInstance(formattedObjectGenericType, value, formattedValue);
        }

        /// <summary>
        /// Unwraps an IFormattedObject to its raw value; anything else, including null, passes
        /// through unchanged.
        /// </summary>
        public static object GetValue(object value)
        {
            return value is IFormattedObject formattedObject ? formattedObject.Value : value;
        }
    }
}
