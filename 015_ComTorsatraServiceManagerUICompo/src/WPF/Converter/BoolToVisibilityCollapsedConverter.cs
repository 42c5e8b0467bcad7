/*
 * Maps a boolean to Visible or Collapsed and back, with a flag that reverses the mapping. The two
 * shared instances cover both senses, and the private constructor allows no others.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converter
{
    /// <summary>
    /// Shows an element for true and collapses it for false; Inverted does the opposite.
    /// </summary>
    public class BoolToVisibilityCollapsedConverter : IValueConverter
    {
        public static readonly BoolToVisibilityCollapsedConverter Instance = new BoolToVisibilityCollapsedConverter(false);

        public static readonly BoolToVisibilityCollapsedConverter Inverted = new BoolToVisibilityCollapsedConverter(true);

        private readonly bool inverted;

        private BoolToVisibilityCollapsedConverter(bool inverted)
        {
            this.inverted = inverted;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // true.Equals(value) holds only for a boxed true, so null and non-boolean values count
            // as false. Instance collapses them and Inverted shows them.
            return true.Equals(value) != inverted ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Hidden maps back the same way as Collapsed: false, or true for Inverted.
            return Visibility.Visible.Equals(value) != inverted;
        }
    }
}
