using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Tells whether a value is the enum member that the ConverterParameter gives (the member, or
    /// its name): a bool, or Visible/Collapsed when the target is a Visibility. Back, a checked
    /// radio button gives the parameter and an unchecked one changes nothing.
    /// </summary>
    public class EnumMatchConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var match = value != null && parameter != null
                && (value.Equals(parameter) || string.Equals(value.ToString(), parameter.ToString(), StringComparison.OrdinalIgnoreCase));
            if (targetType == typeof(Visibility))
            {
                return match ? Visibility.Visible : Visibility.Collapsed;
            }
            return match;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return true.Equals(value) ? parameter : Binding.DoNothing;
        }
    }
}
