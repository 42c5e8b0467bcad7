/*
 * Builds a short remaining-time label from a days, hours and minutes binding. Only positive parts
 * appear, a leading "~" marks an approximate value, and minutes are dropped whenever days are
 * shown.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter of days, hours and minutes to a user friendly text indicating the remaining duration for late registration.
    /// </summary>
    public class LateRegTimeoutConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // At least three values are expected, because a shorter array throws on indexing. Any
            // non-int value among the first three yields an empty label.
            if (!(values[0] is int) || !(values[1] is int) || !(values[2] is int))
            {
                return string.Empty;
            }

            int days = (int)values[0];
            int hours = (int)values[1];
            int minutes = (int)values[2];
            // Zero and negative parts are left out of the text.
            bool needDays = days > 0;
            bool needHours = hours > 0;
            bool needMinutes = minutes > 0;

            string remainTime = string.Empty;
            // The tilde is added only when some part will follow. With all three parts at zero or
            // less the result is an empty string.
            if (needDays || needHours || needMinutes)
            {
                remainTime += "~";
            }

            if (needDays)
            {
                remainTime += $"{days}d ";
            }

            if (needHours)
            {
                remainTime += $"{hours}h ";
            }

            // Example: 1, 2, 30 gives "~1d 2h " with a trailing space, while 0, 2, 30 gives "~2h
            // 30m".
            if (needMinutes && !needDays)
            {
                remainTime += $"{minutes}m";
            }

            return remainTime;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
