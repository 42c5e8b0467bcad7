/*
 * Negates a bool in both binding directions, and Instance gives one shared converter object that
 * bindings can use.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.RichEdit
{
    /// <summary>
    /// Turns true into false and false into true, both ways.
    /// </summary>
    public class ReverseBooleanConverter : IValueConverter
    {
        public static ReverseBooleanConverter Instance { get; } = new ReverseBooleanConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not true gives true, including null, false and any non-bool such as
            // the string "true". ConvertBack does the same.
            return !(value is bool flag && flag);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }
    }
}
