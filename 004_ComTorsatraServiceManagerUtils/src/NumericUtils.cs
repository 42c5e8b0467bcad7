/*
 * Parses and formats numbers. The ParseX(object) overloads pass ToString() text, or an empty
 * string for null, to ParseX(string), where blank text gives 0 and the rest is parsed with
 * NumberStyles.Any under the current culture and throws on bad text. ParseDoubleSafely and
 * ParseDecimal return 0 on failure instead, and ParseDecimal reads with the invariant culture;
 * ConvertToDecimal builds on ParseDecimal. The remaining helpers truncate decimals, format them
 * for display, count digits and split comma-separated lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class NumericUtils
    {
        // ReSharper disable once InconsistentNaming
        const string COMMA_SEPARATOR = ",";
        // ReSharper disable once InconsistentNaming
        const string POINT_SEPARATOR = ".";

        public static double NotNumberDoubleToZero(double val)
        {
            return (double.IsNaN(val) || double.IsInfinity(val) || double.IsNegativeInfinity(val) || double.IsPositiveInfinity(val)) ? 0 : val;
        }

        public static double ParseDouble(object obj)
        {
            if (obj == null)
            {
                return ParseDouble(string.Empty);
            }

            return ParseDouble(obj.ToString());
        }

        public static double ParseDoubleSafely(this string str)
        {
            if (str.IsTrimmedEmptyString())
            {
                return 0;
            }

            // Separator correction is applied only here, not in ParseDouble, and unparseable text
            // gives 0 rather than an exception.
            str = CorrectDecimalSeparator(str);

            double res;
            return double.TryParse(str, NumberStyles.Any, CultureInfo.CurrentCulture.NumberFormat, out res) ? res : 0;
        }

        /// <summary>
        /// Swaps a separator that does not match the culture, so "1.5" parses in a comma culture
        /// too. One that stands beside the culture's own separator, or more than once, groups
        /// digits and is kept, so "1,234.5" stays 1234.5 in a point culture.
        /// </summary>
        private static string CorrectDecimalSeparator(string str)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            if (separator == COMMA_SEPARATOR && str.Contains(POINT_SEPARATOR) && !str.Contains(COMMA_SEPARATOR)
                && str.IndexOf(POINT_SEPARATOR) == str.LastIndexOf(POINT_SEPARATOR))
            {
                str = str.Replace(POINT_SEPARATOR, COMMA_SEPARATOR);
            }
            else if (separator == POINT_SEPARATOR && str.Contains(COMMA_SEPARATOR) && !str.Contains(POINT_SEPARATOR)
                && str.IndexOf(COMMA_SEPARATOR) == str.LastIndexOf(COMMA_SEPARATOR))
            {
                str = str.Replace(COMMA_SEPARATOR, POINT_SEPARATOR);
            }

            return str;
        }

        public static double ParseDouble(string str)
        {
            if (str.IsTrimmedEmptyString())
            {
                return 0;
            }

            // NumberStyles.Any also accepts group separators, currency symbols, parentheses and
            // exponents; invalid text throws FormatException.
            return double.Parse(str, NumberStyles.Any, CultureInfo.CurrentCulture.NumberFormat);
        }

        public static long ParseLong(object obj)
        {
            if (obj == null)
            {
                return ParseLong(string.Empty);
            }

            return ParseLong(obj.ToString());
        }

        public static long ParseLong(string str)
        {
            if (str.IsTrimmedEmptyString())
            {
                return 0;
            }

            // Because NumberStyles.Any allows a decimal point, "12.0" parses as 12, while a
            // non-zero fraction such as "12.5" throws OverflowException.
            return long.Parse(str, NumberStyles.Any, CultureInfo.CurrentCulture.NumberFormat);
        }

        public static int ParseInt(object obj)
        {
            if (obj == null)
            {
                return ParseInt(string.Empty);
            }

            return ParseInt(obj.ToString());
        }

        public static int ParseInt(string str)
        {
            if (str.IsTrimmedEmptyString())
            {
                return 0;
            }

            return int.Parse(str, NumberStyles.Any, CultureInfo.CurrentCulture.NumberFormat);
        }

        public static decimal ParseDecimal(object obj)
        {
            if (obj == null)
            {
                return ParseDecimal(string.Empty);
            }

            return ParseDecimal(obj.ToString());
        }

        public static decimal ParseDecimal(string s)
        {
            decimal value;
            // Uses the invariant culture regardless of the current one: the point is the decimal
            // separator and a comma is taken as a group separator; null or invalid text gives 0.
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out value)
                    ? value
                    : decimal.Zero;
        }

        // ReSharper disable once InconsistentNaming
        public static decimal? ConvertToDecimal(object value)
        {
            // For performance optimization - explicit check string to avoid multiple boxing/unboxing operations caused by Convert.ChangeType method:
            var valueAsString = value as string;
            if (valueAsString == null)
            {
                return value != null ? (decimal?)Convert.ChangeType(value, typeof(decimal)) : null;
            }

            if (string.IsNullOrWhiteSpace(valueAsString))
            {
                return null;
            }

            // Blank text gives null, but non-blank text that fails to parse gives 0 through
            // ParseDecimal, not null.
            return ParseDecimal(valueAsString);
        }

        /// <summary>
        /// Truncates (not roundings) a decimal to the number of digits after the decimal point
        /// </summary>
        /// <param name="value">Number</param>
        public static decimal TruncateTo2DecimalPlaces(decimal value)
        {
            return TruncateDecimalPlaces(value, 2);
        }

        public static decimal TruncateDecimalPlaces(decimal value, int places)
        {
            if(places < 0 || places > 4)
            {
                throw new ArgumentOutOfRangeException();
            }

            decimal powerBase = Convert.ToDecimal(Math.Pow(10, places));

            // Math.Truncate cuts toward zero: 1.23456 with 3 places gives 1234.56, then 1234, then
            // 1.234, and -2.679 with 2 places gives -2.67; very large values can throw
            // OverflowException in the multiplication.
            return Math.Truncate(value * powerBase) / powerBase;
        }

        public static string FormatToSignificantDigits(decimal value, int precision)
        {
            for (int i = 0; i <= precision; i++)
            {
                decimal curr = (decimal)Math.Pow(10, i) * value;
                if ((curr - decimal.Truncate(curr)) == decimal.Zero)
                {
                    // Returns at the first power of ten that makes the value whole: 12.34 with
                    // precision 3 is fractional at i = 0 and 1 and whole at i = 2, giving "n2"
                    // with the current culture's group separators.
                    return value.ToString("n" + i);
                }
            }

            // Empty when more than precision decimal places are needed, or when precision is
            // negative.
            return string.Empty;
        }

        public static int GetDigitsCount(int value)
        {
            decimal divider;
            int count = 0;
            do
            {
                divider = (decimal)Math.Pow(10, count + 1);
                count++;
            }
            while (((decimal) value / divider) >= decimal.One);
            
            // Counts divisions until the quotient drops below one: 999 gives 99.9, then 9.99, then
            // 0.999, so 3; zero gives 1.
            return count;
        }

        public static ICollection<decimal> ParseDecimalList(string text)
        {
            decimal result = default(decimal);
            // result is shared by both lambdas: TryParse in Where stores the value that Select
            // reads for the same element, which holds because LINQ streams each element through
            // both and ToArray runs it at once; "1,x,3" gives [1, 3].
            return text.Split(',')
                       .Where(s => decimal.TryParse(s, out result))
                       .Select(s => result)
                       .ToArray();
        }

        public static ICollection<int> ParseIntList(string text)
        {
            int result = 0;
            // Same pattern as ParseDecimalList; int.TryParse allows surrounding spaces, so "1, 2"
            // gives [1, 2].
            return text.Split(',')
                       .Where(s => int.TryParse(s, out result))
                       .Select(s => result)
                       .ToArray();
        }

        public static string DecimalToString(this decimal value)
        {
            const string DECIMALS_FORMAT = "{0:########,##0.#####}";
            const string FIVE_DECIMALS_FORMAT = "{0:########,##0}";
            const string SMALL_NUMBER_FORMAT = "{0:0.#######,###}";
            const string MORE_DECIMALS_FORMAT = "{0:########,##0.##########}";

            string displayFormat = DECIMALS_FORMAT;

            var truncatedValue = Math.Truncate(value);
            var diff = value - truncatedValue;
            if (Math.Abs(diff) < 0.0000000001m)
            {
                displayFormat = FIVE_DECIMALS_FORMAT;
            }

            if (Math.Abs(truncatedValue) < 10)
            {
                displayFormat = SMALL_NUMBER_FORMAT;
            }

            if (Math.Abs(diff) < 0.00001m)
            {
                displayFormat = MORE_DECIMALS_FORMAT;
            }

            // Later checks override earlier ones: a fraction under 0.00001, including a whole
            // number, takes the ten-decimal pattern; otherwise an integer part under 10 takes the
            // small-number pattern and anything larger the five-decimal one, so in en-US 1234.5
            // prints as 1,234.5 and 1234.000001 as 1,234.000001.
            return String.Format(displayFormat, value);
        }
    }
}
