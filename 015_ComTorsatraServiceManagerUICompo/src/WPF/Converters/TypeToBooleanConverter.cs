using System;
using System.Globalization;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter for conversion between a <see cref="System.Type"/> parameter and a boolean value.
    /// </summary>
    internal class TypeToBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Gets or sets whether the property's boolean value should be inverted.
        /// </summary>
        public bool Invert { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The type must be passed as ConverterParameter, for example {x:Type}; a missing
            // parameter throws rather than returning false.
            if (parameter is Type type)
            {
                // IsInstanceOfType is false for null, so a null value gives false, or true when
                // Invert is set.
                return type.IsInstanceOfType(value) ^ Invert;
            }

            throw new ArgumentException("parameter must be Type");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
