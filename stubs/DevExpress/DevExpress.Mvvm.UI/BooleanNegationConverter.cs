// Stand-in for the DevExpress type DevExpress.Mvvm.UI.BooleanNegationConverter (not served here), written from the callers in this tree: called members only.
using System;
using System.Globalization;
using System.Windows.Data;

namespace DevExpress.Mvvm.UI
{
    /// <summary>Negates a boolean both ways.</summary>
    public class BooleanNegationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }
}
