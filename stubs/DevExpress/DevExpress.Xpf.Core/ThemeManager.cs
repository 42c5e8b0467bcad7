// Stand-in for the DevExpress type DevExpress.Xpf.Core.ThemeManager (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>The WPF theme of elements (compile-only stand-in).</summary>
    public static class ThemeManager
    {
        public static readonly DependencyProperty ThemeNameProperty =
            DependencyProperty.RegisterAttached("ThemeName", typeof(string), typeof(ThemeManager));

        public static string ActualApplicationThemeName => ApplicationThemeHelper.ApplicationThemeName;

        public static void SetThemeName(DependencyObject element, string themeName)
        {
            element.SetValue(ThemeNameProperty, themeName);
        }

        public static string GetThemeName(DependencyObject element)
        {
            return (string)element.GetValue(ThemeNameProperty);
        }
    }
}
