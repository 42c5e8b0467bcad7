using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter of boolean values to visibilities.
    /// Base class for converters with different aggregation logic.
    /// </summary>
    public abstract class BaseMultiBooleanToVisibilityConverter : IMultiValueConverter
    {
        public bool Inverse { get; set; }

        public bool HiddenInsteadOfCollapsed { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // If any value is not a bool, for example UnsetValue while a binding is still
            // resolving, the target keeps its fallback.
            if (values.Any(value => !(value is bool)))
            {
                return DependencyProperty.UnsetValue;
            }

            // XOR with Inverse flips the result; for example, with OR aggregation and Inverse set,
            // [false, false] gives Visible.
            return Aggregate(values.Cast<bool>()) ^ Inverse
                ? Visibility.Visible
                : HiddenInsteadOfCollapsed
                    ? Visibility.Hidden
                    : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Aggregation method of <see cref="BaseMultiBooleanToVisibilityConverter"/>.
        /// </summary>
        /// <param name="values">Method parameters.</param>
        /// <returns>Aggregation of method parameters.</returns>
        protected abstract bool Aggregate(IEnumerable<bool> values);
    }
}
