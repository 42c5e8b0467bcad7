/*
 * Converts a bound int index and double total into a star GridLength of their ratio, so index 1 of
 * total 4 gives 0.25*; converting back is not supported.
 */
using System;
using System.Globalization;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Explorer
{
    public class FilterSplitterPositionConverter : System.Windows.Data.IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var currentIndex = (int)values[0];
            var totalIndex = (double)values[1];
            // A zero total yields 0* instead of dividing by zero.
            return new System.Windows.GridLength(totalIndex != 0 ? currentIndex / totalIndex : 0, System.Windows.GridUnitType.Star);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
