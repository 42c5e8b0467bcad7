/*
 * Converts loosely typed values to typed ones: line endings to CRLF, text or boxed numbers to
 * double with the decimal separator adapted to the current culture, non-generic sequences to
 * List<T>, and nullable or blank values to value types.
 */
using Com.Torsatra.ServiceManager.General;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

// ReSharper disable once CheckNamespace
namespace Com.Torsatra.ServiceManager.Utils
{
    public static class Converters
    {
        public static string ToWinText(string text)
        {
            return text?.Replace("\n", "\r\n");
        }

        public static double NumberFieldToDouble(object val)
        {
            return NumberFieldToDouble(val, false);
        }

        public static double NumberFieldToDouble(object val, bool isOnlyPositive)
        {
            // Only string input is rewritten: the separator that is not the culture's is replaced,
            // so in a comma culture "1.5" becomes "1,5" and parses as 1.5.
            if (val is string)
            {
                string str = val as string;
                string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                if (separator == ".")
                {
                    str = str.Replace(",", separator);
                }
                else
                {
                    str = str.Replace(".", separator);
                }

                val = str;
            }

            // Convert.ChangeType reads strings with the current culture and throws when the value
            // cannot become a double.
            var doubleVal = (double)Convert.ChangeType(val, typeof(double));

            if (isOnlyPositive && doubleVal < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            return doubleVal;
        }

        public static List<T> ToGenericList<T>(this IEnumerable collection)
        {
            var list = new List<T>();

            foreach(T item in collection)
            {
                list.Add(item);
            }

            return list;
        }

        /// <remarks>Sometimes conversion of nullable types to primitives can be problematic. used in properties, and other scenarios</remarks>
        public static object ChangeTypeIfNullable(Type type, object value)
        {
            if (value != null)
            {
                var underlyingType = Nullable.GetUnderlyingType(type);

                if (underlyingType != null)
                {
                    // Only Nullable<X> targets are converted, to X; any other type leaves the
                    // value unchanged.
                    value = Convert.ChangeType(value, underlyingType);
                }
            }

            return value;
        }

        public static T ChangeTypeWithNullCheck<T>(Type type, object value) where T : struct
        {
            if (value == null || value.ToString().IsTrimmedEmptyString())
            {
                // Null or blank input yields zero converted to the target type, so a blank field
                // reads as 0.
                return (T)Convert.ChangeType(0, type);
            }

            return (T)Convert.ChangeType(value, type);
        }

        // ReSharper disable once InconsistentNaming

        public static T? ToNullable<T>(object value) where T : struct
        {
            T? val = (T?)value;

            // A value equal to default(T) becomes null, so ToNullable<int>(0) returns null and 5
            // returns 5; the unboxing cast above throws if the boxed value is not a T.
            return val.GetValueOrDefault().Equals(default(T)) ? null : val;
        }
    }
}
