/*
 * Two-way WPF converter between a LinkedRange and its text. Display formatting is left to
 * subclasses through FormatRange. Parsing is shared: it accepts "a" or "a – b" and rounds each
 * number to a precision passed as an int converter parameter.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.BizLogic.LinkedRanges;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges
{
    public abstract class LinkedRangeConverter : IValueConverter
    {
        protected abstract string FormatRange(LinkedRange range);

        /// <summary>
        /// A null range displays as an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var range = (LinkedRange)value;

            if (range == null)
            {
                return string.Empty;
            }

            return FormatRange(range);
        }

        /// <summary>
        /// Returns null for anything that cannot be parsed, so the bound item receives a null range
        /// and its validation reports it. A missing parameter or a non-int parameter throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            int precision;

            if (parameter is int)
            {
                precision = (int)parameter;
            }
            else
            {
                throw new TorsatraException($"Unsupported {nameof(parameter)} type {parameter.GetType()}");
            }

            var stringValue = value.ToString();
            // Both the hyphen and the en dash act as separators, and empty pieces are dropped, so
            // an empty input gives zero items.
            var valueItems = stringValue.Split(new[] { '-', '–' }, StringSplitOptions.RemoveEmptyEntries);

            if (valueItems.Length < 1 || valueItems.Length > 2)
            {
                return null;
            }

            // TryParse uses the current culture and allows surrounding spaces. Example: "1.234 –
            // 5.678" with precision 2 gives 1.23 and 5.68.
            var isOk1 = decimal.TryParse(valueItems[0], out var val1);

            if (valueItems.Length == 1)
            {
                if (isOk1)
                {
                    // Math.Round defaults to rounding half to even, so 2.345 at precision 2
                    // becomes 2.34.
                    val1 = Math.Round(val1, precision);
                    return new LinkedRange(val1);
                }
            }
            else
            {
                var isOk2 = decimal.TryParse(valueItems[1], out var val2);

                if (isOk1 && isOk2)
                {
                    val1 = Math.Round(val1, precision);
                    val2 = Math.Round(val2, precision);
                    return new LinkedRange(val1, val2);
                }
            }

            return null;
        }
    }
}
