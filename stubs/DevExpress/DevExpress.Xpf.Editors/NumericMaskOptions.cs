// Stand-in for the DevExpress type DevExpress.Xpf.Editors.NumericMaskOptions (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>Attached options of a numeric mask.</summary>
    public static class NumericMaskOptions
    {
        public static readonly DependencyProperty AlwaysShowDecimalSeparatorProperty =
            DependencyProperty.RegisterAttached("AlwaysShowDecimalSeparator", typeof(bool), typeof(NumericMaskOptions), new PropertyMetadata(true));

        public static void SetAlwaysShowDecimalSeparator(DependencyObject element, bool value)
        {
            element.SetValue(AlwaysShowDecimalSeparatorProperty, value);
        }
    }
}
