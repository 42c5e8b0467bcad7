/*
 * Base for converters that show or collapse a view element by block type: a subclass supplies
 * Check, and Convert maps true to Visible and false to Collapsed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View
{
    internal abstract class QuickSeatBlockTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-block-type value yields null instead of throwing, unlike the
            // attributes tooltip converter.
            QuickSeatBlockType quickSeatBlockType;
            if (value is QuickSeatBlockType)
                quickSeatBlockType = (QuickSeatBlockType)value;
            else
                return null;

            return Check(quickSeatBlockType) ? Visibility.Visible : Visibility.Collapsed;
        }

        protected abstract bool Check(QuickSeatBlockType quickSeatBlockType);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
