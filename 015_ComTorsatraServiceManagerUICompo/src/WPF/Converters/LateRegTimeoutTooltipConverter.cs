/*
 * Builds tooltip text for the remaining late-registration time from days, hours, minutes and a
 * flag. Unlike the label converter, it shows positive minutes even when days are present and adds
 * no tilde. The flag appends an extra note line.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter of days, hours, minutes and forceMinutesDisplaying flag to a tooltip text indicating the remaining duration for late registration.
    /// </summary>
    public class LateRegTimeoutTooltipConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Four values are expected: three ints and a bool. A shorter array throws on indexing,
            // and any wrong type gives an empty string.
            if (!(values[0] is int) || !(values[1] is int) || !(values[2] is int) || !(values[3] is bool))
            {
                return string.Empty;
            }

            int days = (int)values[0];
            int hours = (int)values[1];
            int minutes = (int)values[2];
            bool forceMinutesDisplaying = (bool)values[3];

            // Each part is included only when positive, in the order days, hours, minutes.
            string remainTime = string.Empty;
            if (days > 0)
            {
                remainTime += $"{days}d ";
            }

            if (hours > 0)
            {
                remainTime += $"{hours}h ";
            }

            if (minutes > 0)
            {
                remainTime += $"{minutes}m";
            }

            // Example: 1, 2, 30 and false gives "Late registration will finish in about 1d 2h 30m
            // since tournament starts".
            string s = "Late registration will finish in about " + remainTime + " since tournament starts";
            // When true, the note is placed on a new line after a newline character.
            if (forceMinutesDisplaying)
            {
                s += "\nBreaks depends on start time and do not considered.";
            }

            return s;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
