/*
 * Formats a bound From/To pair of dates as display text through DateTimeFormatter.FormatDates. A
 * missing or non-date From gives null. A missing or non-date To still produces text, with a null
 * end, so an open-ended range is shown. Only a null array or one with fewer than two values
 * throws; converting back is unsupported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range.Converters
{
    public class FormatDatesConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values is null)
            {
                throw new ArgumentNullException(nameof(values));
            }

            if (values.Length < 2)
            {
                throw new ArgumentException(nameof(values));
            }

            DateTime from;
            var value = values[0];
            if (value is DateTime)
            {
                from = (DateTime)value;
            }
            else
            {
                return null;
            }

            DateTime to;
            value = values[1];
            if (value is DateTime)
            {
                to = (DateTime)value;
            }
            else
            {
                // A To that is not a DateTime, such as null for an open range, is passed on as
                // null instead of stopping the conversion.
                return DateTimeFormatter.FormatDates(from, null);
            }

            return DateTimeFormatter.FormatDates(from, to);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
