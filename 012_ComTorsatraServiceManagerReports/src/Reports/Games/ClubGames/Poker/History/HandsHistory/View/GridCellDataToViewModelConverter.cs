/*
 * Unwraps a grid cell data object to the row value it holds and passes any other input through
 * unchanged. Converting back throws, so it only serves one-way bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    class GridCellDataToViewModelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            GridCellData cell = value as GridCellData;
            if (cell != null)
                return cell.Value;

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
