/*
 * Maps a bound bool or null onto DevExpress's three-state DefaultBoolean: true to True, false to
 * False, null to Default.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DevExpress.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converts nullable boolean values to default boolean values and back.
    /// </summary>
    public class NullableBoolToDefaultBooleanConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null stands for an unset value and maps to the third state, Default.
            if (value == null)
            {
                return DefaultBoolean.Default;
            }

            // Any non-null value that is not a bool throws ArgumentOutOfRangeException instead of
            // falling back to Default.
            bool nullableValue = value is bool boolValue ? boolValue : throw new ArgumentOutOfRangeException(nameof(GetType));

            return nullableValue ? DefaultBoolean.True : DefaultBoolean.False;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new NotImplementedException();
        }
    }
}
