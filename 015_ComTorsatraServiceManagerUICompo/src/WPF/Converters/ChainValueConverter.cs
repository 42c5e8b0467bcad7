/*
 * Runs a value through an ordered list of value converters, each output feeding the next. Convert
 * walks the list front to back, and ConvertBack walks it back to front so that each step undoes
 * its matching forward step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter that can chain <see cref="IValueConverter"/> instances.
    /// </summary>
    [ContentProperty(nameof(Converters))]
    public class ChainValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Aggregate seeds with the bound value and hands each result to the next converter.
            // Every converter receives the same targetType, parameter and culture, not a per-step
            // type. An empty list returns the value unchanged.
            return Converters.Aggregate(value, (current, t) => t.Convert(current, targetType, parameter, culture));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // With converters A, B, C the back path runs C, then B, then A.
            for (int i = Converters.Count - 1; i >= 0; i--)
            {
                value = Converters[i].ConvertBack(value, targetType, parameter, culture);
            }

            return value;
        }

        /// <summary>
        /// Together with the ContentProperty attribute, this lets converters be written as child
        /// elements in XAML. The list itself cannot be replaced, only filled.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<IValueConverter> Converters { get; } = new List<IValueConverter>();
    }
}
