/*
 * Binding converter that pulls the underlying value out of a formatted cell object with
 * FormattedObjectUtils and passes it through a virtual hook; converting back throws, so it fits
 * one-way bindings only.
 */
using System;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class FormattedObjectValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Convert(FormattedObjectUtils.GetValue(value));
        }

        /// <summary>
        /// Override to transform the extracted value; by default it is returned unchanged.
        /// </summary>
        protected virtual object Convert(object value)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
