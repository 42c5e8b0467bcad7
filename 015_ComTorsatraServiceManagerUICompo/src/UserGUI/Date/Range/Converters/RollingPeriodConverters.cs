/*
 * Converts lists of allowed rolling period types into WPF Visibility, so the element for one
 * rolling period, named by the converter parameter, is shown only when that period is in the list.
 * RollingPeriodConverter works on the list alone and treats a null list as no restriction. The
 * abstract multi-value base also takes a bool year-month flag as its first value. Each subclass
 * decides, through CheckIsYearMonth, in which mode the element is hidden, and the two subclasses
 * mirror each other. Converting back is unsupported throughout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range.Converters
{
    public class RollingPeriodConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null list means no restriction, so the element stays visible.
            if (value is null)
            {
                return Visibility.Visible;
            }

            var rollingPeriodTypes = value as IReadOnlyList<RollingPeriodType>;
            // Any non-null value that is not a list of RollingPeriodType throws, unlike the
            // multi-value converter below, which collapses instead.
            if (!(value is IReadOnlyList<RollingPeriodType>))
            {
                throw new ArgumentException(nameof(value));
            }

            RollingPeriodType rollingPeriodType;
            // The parameter must be a boxed RollingPeriodType; a plain string written as a XAML
            // attribute parameter does not match and throws.
            if (parameter is RollingPeriodType)
            {
                rollingPeriodType = (RollingPeriodType)parameter;
            }
            else
            {
                throw new ArgumentException(nameof(parameter));
            }

            return rollingPeriodTypes.Contains(rollingPeriodType) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public abstract class BaseRollingPeriodYearMonthConverter : IMultiValueConverter
    {
        /// <summary>
        /// Returns true when the element must be hidden for the given year-month flag.
        /// </summary>
        protected abstract bool CheckIsYearMonth(bool isYearMonth);

        public virtual object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Only maps the private overload's bool outcome to Visible or Collapsed.
            return Convert(values, parameter) ? Visibility.Visible : Visibility.Collapsed;
        }

        private bool Convert(object[] values, object parameter)
        {
            if (values is null)
            {
                throw new ArgumentNullException(nameof(values));
            }

            if (values.Length < 2)
            {
                throw new ArgumentException(nameof(values));
            }

            bool isYearMonth;
            var value = values[0];
            if (value is bool)
            {
                isYearMonth = (bool)value;
            }
            else
            {
                // A non-bool flag, for example null while the binding resolves, collapses the
                // element.
                return false;
            }

            // The mode check comes before the list and parameter checks, so in the wrong mode the
            // element is collapsed whatever the other inputs are.
            if (this.CheckIsYearMonth(isYearMonth))
            {
                return false;
            }

            value = values[1];
            if (value is null)
            {
                // As in RollingPeriodConverter, a null list means no restriction, so the element
                // shows in the matching mode.
                return true;
            }

            var rollingPeriodTypes = value as IReadOnlyList<RollingPeriodType>;
            if (rollingPeriodTypes is null)
            {
                // A non-null value of another type collapses the element here instead of throwing.
                return false;
            }

            // The parameter is only checked after a non-null list has passed the mode check, so a
            // missing parameter throws only in that case.
            if (parameter is null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            RollingPeriodType rollingPeriodType;
            if (parameter is RollingPeriodType)
            {
                rollingPeriodType = (RollingPeriodType)parameter;
            }
            else
            {
                throw new ArgumentException(nameof(parameter));
            }

            return rollingPeriodTypes.Contains(rollingPeriodType);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Hides the element when the flag is false, so it shows only in year-month mode.
    /// </summary>
    public class RollingPeriodYearMonthConverter : BaseRollingPeriodYearMonthConverter
    {
        protected override bool CheckIsYearMonth(bool isYearMonth)
        {
            return !isYearMonth;
        }
    }

    /// <summary>
    /// Hides the element when the flag is true, so it shows only outside year-month mode.
    /// </summary>
    public class RollingPeriodNoYearMonthConverter : BaseRollingPeriodYearMonthConverter
    {
        protected override bool CheckIsYearMonth(bool isYearMonth)
        {
            return isYearMonth;
        }
    }
}
