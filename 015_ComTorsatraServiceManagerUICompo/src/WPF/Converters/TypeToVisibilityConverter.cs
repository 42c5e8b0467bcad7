using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter for a <see cref="FrameworkElement"/> to display only if it is instance of a specific generic type.
    /// </summary>
    public class TypeToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Gets or sets whether the property's boolean value should be inverted.
        /// </summary>
        public bool Invert { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is Type type)
            {
                // A null value is not an instance, so it collapses the element unless Invert is
                // set.
                return type.IsInstanceOfType(value) ^ Invert
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }

            throw new ArgumentException("parameter must be Type");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
