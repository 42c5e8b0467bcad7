// Stand-in for the DevExpress type DevExpress.Mvvm.UI.BooleanToVisibilityConverter (not served here), written from the callers in this tree: called members only.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DevExpress.Mvvm.UI
{
    /// <summary>True shows, false collapses (the reverse with <see cref="Inverse"/>).</summary>
    public class BooleanToVisibilityConverter : IValueConverter
    {
        public bool Inverse { get; set; }

        public bool HiddenInsteadOfCollapsed { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var visible = value is bool b && b;
            if (Inverse) visible = !visible;
            return visible ? Visibility.Visible : HiddenInsteadOfCollapsed ? Visibility.Hidden : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var visible = value is Visibility v && v == Visibility.Visible;
            return Inverse ? !visible : visible;
        }
    }
}
