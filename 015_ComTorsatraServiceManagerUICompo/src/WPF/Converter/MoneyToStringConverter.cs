using System;
using System.Globalization;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converter
{
    /// <summary>
    /// Shows an amount as its text; a missing amount shows as an empty string. One way only.
    /// </summary>
    public class MoneyToStringConverter : IValueConverter
    {
        public static readonly MoneyToStringConverter Instance = new MoneyToStringConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString() ?? string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
