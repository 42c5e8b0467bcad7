/*
 * Turns four bound values (a calendar period type, an integer offset and the From and To dates)
 * into display text for a multi-binding. The text is built by
 * DateTimeFormatter.FormatCalendarPeriod into a StringBuilder. A value of the wrong type in any of
 * the four slots gives null instead of an exception; only a null or too-short array throws.
 * Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range.Converters
{
    public class FormatCalendarPeriodConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values is null)
            {
                throw new ArgumentNullException(nameof(values));
            }

            // Fewer than four values is a binding-setup error and throws; values past index 3 are
            // ignored.
            if (values.Length < 4)
            {
                throw new ArgumentException(nameof(values));
            }

            CalendarPeriodType calendarPeriodType;
            var value = values[0];
            // The type test also rejects null, so an unresolved binding gives null text rather
            // than an exception.
            if (value is CalendarPeriodType)
            {
                calendarPeriodType = (CalendarPeriodType)value;
            }
            else
            {
                return null;
            }

            int offset;
            value = values[1];
            if (value is int)
            {
                offset = (int)value;
            }
            else
            {
                return null;
            }

            DateTime from;
            value = values[2];
            if (value is DateTime)
            {
                from = (DateTime)value;
            }
            else
            {
                return null;
            }

            DateTime to;
            value = values[3];
            if (value is DateTime)
            {
                to = (DateTime)value;
            }
            else
            {
                return null;
            }

            var result = new StringBuilder();
            // The formatter writes into the builder passed in, and the text is read from the
            // builder afterwards.
            DateTimeFormatter.FormatCalendarPeriod(calendarPeriodType, offset, from, to, result);

            return result.ToString();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
