using System;
using System.Globalization;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter for conversion between a boolean value and an integer value.
    /// </summary>
    public class BoolToIntConverter : IValueConverter
    {
        /// <summary>
        /// Gets or sets whether the property's boolean value should be inverted.
        /// </summary>
        public bool Invert { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true counts as true; null or a non-bool value gives 0, or 1 when Invert
            // is set.
            return true.Equals(value) ^ Invert ? 1 : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value other than a boxed int 0 maps to true, including null and long 0.
            return !0.Equals(value) ^ Invert;
        }
    }
}
