// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarCheckItem (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A check button of a bar.</summary>
    public class BarCheckItem : BarItem
    {
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register(nameof(IsChecked), typeof(bool?), typeof(BarCheckItem));

        public bool? IsChecked
        {
            get { return (bool?)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }
    }
}
