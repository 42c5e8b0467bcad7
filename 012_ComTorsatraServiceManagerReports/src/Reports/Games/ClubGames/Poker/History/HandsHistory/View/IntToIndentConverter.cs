/*
 * Turns an integer indent level into a run of spaces, three per level, so 2 becomes six spaces.
 * Any input that is not an int gives null, and converting back throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    class IntToIndentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int)
            {
                int count = (int)value;
                return StringUtils.Repeat(' ', count * 3);
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
