/*
 * One-way binding converter that passes a hand view model through only when its tooltip has at
 * least one item. It returns null for anything else, so a hand with an empty or missing tooltip
 * yields no value.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Hands
{
    internal class HandCellTooltipBindingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is HandViewModel hand && hand.Tooltip?.Items.Count > 0)
            {
                return value;
            }

            return null;
        }

        public object  ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
