/*
 * Turns blank strings into null in both binding directions and passes every other value through
 * unchanged. Both interface methods delegate to one private Convert.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter for file control.
    /// Support conversion between empty strings and null value.
    /// </summary>
    public class EmptyStringToNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value);
        }

        /// <summary>
        /// Shared by both directions, so the mapping is symmetric.
        /// </summary>
        private static object Convert(object value)
        {
            if (IsEmptyString(value))
            {
                return null;
            }

            return value;
        }

        /// <summary>
        /// Whitespace-only text such as "   " counts as empty and becomes null. Non-string values,
        /// null included, fail the pattern match and are returned as they are.
        /// </summary>
        private static bool IsEmptyString(object value)
        {
            return value is string asString && string.IsNullOrWhiteSpace(asString);
        }
    }
}
